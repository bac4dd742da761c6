// Stand-in for the Unity engine's 2D physics (UnityEngine): plain, with no gravity and no bounce.
// Bodies move by their velocity; boxes that begin to overlap send trigger or collision messages.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		/// <summary>A force on a body of mass 1 over one physics step of 0.02 s.</summary>
		public void AddForce(Vector2 force) => velocity = new Vector2(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
	}

	/// <summary>An axis-aligned box of size, centred on its object.</summary>
	public class Collider2D : Component
	{
		public Vector2 size = new Vector2(1, 1);
		public bool isTrigger;

		internal bool Overlaps(Collider2D other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			return Mathf.Abs(a.x - b.x) * 2 < size.x + other.size.x && Mathf.Abs(a.y - b.y) * 2 < size.y + other.size.y;
		}

		internal float Distance(Vector2 point)
		{
			Vector3 p = transform.position;
			float dx = System.Math.Max(Mathf.Abs(point.x - p.x) - size.x / 2, 0);
			float dy = System.Math.Max(Mathf.Abs(point.y - p.y) - size.y / 2, 0);
			return (float)System.Math.Sqrt(dx * dx + dy * dy);
		}
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) => mask.value;
		public static implicit operator LayerMask(int value) => new LayerMask { value = value };
	}

	public static class Physics2D
	{
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		static IEnumerable<Collider2D> Colliders() => Host.objects.Where(o => o.active).Select(o => o.GetComponent<Collider2D>()).Where(c => c);

		/// <summary>The first collider on a layer of the mask within radius of point, else null.</summary>
		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
			Colliders().FirstOrDefault(c => (layerMask & 1 << c.gameObject.layer) != 0 && c.Distance(point) <= radius);

		internal static void Step()
		{
			foreach (var o in Host.objects.Where(o => o.active).ToList())
			{
				var body = o.GetComponent<Rigidbody2D>();
				if (!body)
					continue;
				Vector3 p = o.transform.position;
				o.transform.position = new Vector3(p.x + body.velocity.x * Time.deltaTime, p.y + body.velocity.y * Time.deltaTime, p.z);
			}
			var colliders = Colliders().ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					if (!a.Overlaps(b) || !now.Add((a, b)) || touching.Contains((a, b)))
						continue;
					if (a.isTrigger || b.isTrigger)
					{
						a.gameObject.SendMessage("OnTriggerEnter2D", b);
						b.gameObject.SendMessage("OnTriggerEnter2D", a);
					}
					else
					{
						a.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
						b.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
					}
				}
			touching = now;
		}
	}
}

// Stand-in for the Unity engine's objects and components (UnityEngine): names, the destroyed
// object that reads as null, Instantiate, Find and Destroy on the scene the Host keeps.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public HideFlags hideFlags;
		internal bool destroyed;

		public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => a || b ? ReferenceEquals(a, b) : true;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var go = (GameObject)(Object)original;
			var clone = new GameObject(go.name + "(Clone)") { layer = go.layer };
			foreach (var c in go.components.Where(c => !(c is Transform)))
			{
				var copy = (Component)c.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Host.Awake(clone);
			return (T)(Object)clone;
		}

		public static void Destroy(Object obj, float t = 0f) => Host.destroys.Add((obj, Time.time + t));
		public static void DestroyImmediate(Object obj) => Host.Kill(obj);
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		public int layer;
		public Transform transform;

		/// <summary>A prefab stays out of the scene until it is instantiated.</summary>
		public GameObject(string name, bool prefab = false)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (!prefab)
				Host.objects.Add(this);
		}

		public bool activeSelf => active;
		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.active && o.name == name);

		public void SendMessage(string method, object value = null)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
				Host.Send(b, method, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		bool on = true;
		internal bool started;

		public bool enabled
		{
			get => on;
			set
			{
				bool was = on;
				on = value;
				if (was && !value)
					Host.Send(this, "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour { }

	public class Camera : Behaviour { }

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;

		public void Rotate(float x, float y, float z)
		{
			var e = rotation.eulerAngles;
			rotation = Quaternion.Euler(e.x + x, e.y + y, e.z + z);
		}
	}

	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }

	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

	public class ExecuteInEditMode : Attribute { }
}

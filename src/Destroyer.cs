using UnityEngine;

public class Destroyer : MonoBehaviour {
	
	public float limit;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Fires within 5 units of limit, whether above or below it.
		if (Mathf.Abs (transform.position.y-limit)<5)
			Destroy(gameObject);
	}
	
}

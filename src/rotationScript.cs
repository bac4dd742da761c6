using UnityEngine;


public class rotationScript : MonoBehaviour {
	public float angle;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// angle is in degrees per second, so the spin rate does not depend on frame rate.
		transform.Rotate (0, 0, angle * Time.deltaTime);
	}
}

using UnityEngine;

public class explosion : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Explosion effect removes itself after 0.15 seconds.
		Destroy (gameObject, 0.15f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

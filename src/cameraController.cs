using UnityEngine;

/// <summary>
/// Camera stays at the origin until the target rises above 7, then follows it 7 units below.
/// </summary>
public class cameraController : MonoBehaviour {
	public Transform target;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if (target) {
			if (target.transform.position.y > 7f){
				transform.position = new Vector3(0, target.transform.position.y - 7f,-10f);
			}
		}
		if (target) {
			// At exactly 7 neither branch runs and the camera keeps its last position.
			if (target.transform.position.y < 7f){
				transform.position = new Vector3(0, 0,-10f);
			}
		}
	
	}
}

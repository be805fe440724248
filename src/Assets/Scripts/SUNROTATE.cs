using UnityEngine;

public class SUNROTATE : MonoBehaviour {

	public float ROTATE;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns ROTATE degrees around X every frame, so speed follows frame rate.
		transform.Rotate(new Vector3(ROTATE, 0,0));
	}
}

using UnityEngine;

public class Rotator : MonoBehaviour {

	public float amountX;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Turns amountX degrees around Z every frame, so speed follows frame rate.
		transform.Rotate(new Vector3( 0, 0,amountX));


	}
}

/*
 * Runs the third timed stage. It counts down 30 seconds while adding a frame-rate-based amount
 * each frame. At zero it stores the score, cast to int and so truncated, under its key, then loads
 * the fourth stage.
 */
using UnityEngine;

public class TEST3 : MonoBehaviour {

	public GUIStyle STYLE1;
	public GUIStyle STYLE2;
	
	public float FPS;
	public float SCORE;
	
	public float TIMERSON = 30f;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		FPS = 1f / Time.deltaTime;
		SCORE += FPS/15;
		
		TIMERSON -= Time.deltaTime;
		
		if(TIMERSON <= 0f){
			
			// The results scene reads this key later. The cast drops the fraction, so a score of
			// 1800.9 is stored as 1800.
			PlayerPrefs.SetInt("TEST3",(int)SCORE);
			Application.LoadLevel("TEST4");
			
		}
		
	}
	
	
	
	void OnGUI(){
		
		GUI.Box(new Rect(50,50,Screen.width-100,200), "Particles Test", STYLE1);
		GUI.Box(new Rect(50,Screen.height-120,Screen.width-100,50), FPS + " FPS", STYLE2);
		GUI.Box(new Rect(50,Screen.height-80,Screen.width-100,50), "SCORE: " + SCORE, STYLE2);
		
		

	}
	
	
	
}

/*
 * Runs the main menu. Start reads the stored best total from player prefs. Each GUI pass draws a
 * button that starts the first timed stage, an icon button that opens a web page, footer labels
 * and the best score.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

	public GUIStyle STYLE1; //ZMIENNE styl
	public GUIStyle STYLE2;
	public GUIStyle STYLE3;

	public int BestScore;
	public Texture2D FB;

	// Use this for initialization
	void Start () {

		if(PlayerPrefs.HasKey("Best")){

			BestScore = PlayerPrefs.GetInt("Best");

		}
		else{
			// Seeds the key with 0, so the results scene always has a stored value to compare its
			// new total against.
			PlayerPrefs.SetInt("Best",0);
		}


		
	}
	
	// Update is called once per frame
	void Update () {


	
	}

	void OnGUI(){

		if(GUI.Button(new Rect(50f,50f,Screen.width-100,200f), "START", STYLE1)){
			// Begins the chain of stages; each one loads the next when its timer runs out.
			Application.LoadLevel("TEST1");
		}

		if(GUI.Button(new Rect(Screen.width-100,Screen.height-100,100,100), FB, STYLE1)){
			Application.OpenURL("http://maker-page.example/studio");
		}

		GUI.Box(new Rect(50,Screen.height-50,100,50), "v1.5", STYLE2);
		GUI.Box(new Rect(150,Screen.height-50,100,50), "Creator: Jan Kowal", STYLE2);

		GUI.Box(new Rect(50,Screen.height/2f,Screen.width-100,200), "Best Score: " + BestScore.ToString(), STYLE3);


	}


}

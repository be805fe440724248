/*
 * Shows the results. On start it reads the four stage scores from player prefs and adds them up.
 * It raises the stored best when the new total is higher. Each GUI pass draws a button back to the
 * menu, the total, the four stage scores and footer labels.
 */
using UnityEngine;

public class WYNIK : MonoBehaviour {

	public GUIStyle STYLE1;
	public GUIStyle STYLE2;
	public GUIStyle STYLE3;
	public GUIStyle STYLE4;

	public int WYNIK1;
	public int WYNIK2;
	public int WYNIK3;
	public int WYNIK4;
	public int TOTAL;
	// Use this for initialization
	void Start () {
	
		// GetInt returns 0 for a key that was never set, so a skipped stage adds nothing.
		WYNIK1 = PlayerPrefs.GetInt("TEST1");
		WYNIK2 = PlayerPrefs.GetInt("TEST2");
		WYNIK3 = PlayerPrefs.GetInt("TEST3");
		WYNIK4 = PlayerPrefs.GetInt("TEST4");

		// For example, stages scoring 1800, 7200, 1800 and 1800 give 12600.
		TOTAL = WYNIK1+WYNIK2+WYNIK3+WYNIK4;

		// The comparison is strict, so an equal total leaves the best unchanged. The menu shows
		// this value on its next Start.
		if(PlayerPrefs.GetInt("Best")<TOTAL) PlayerPrefs.SetInt("Best",TOTAL);
	}
	
	// Update is called once per frame
	void Update () {


	}

	void OnGUI(){
		
		if(GUI.Button(new Rect(50f,50f,Screen.width-100,200f), "BACK TO MENU", STYLE4)){
			Application.LoadLevel("MENU");
		}

		GUI.Box(new Rect(50,Screen.height/2f-50,Screen.width-100,200), "Total Score: " + TOTAL.ToString(), STYLE1);

		// The per-stage rows share an x of 43% of the screen width and sit 30 pixels apart
		// vertically.
		GUI.Box(new Rect(Screen.width*0.43f,Screen.height/2f-50,Screen.width-100,200), "Test 1: " + WYNIK1.ToString(), STYLE3);
		GUI.Box(new Rect(Screen.width*0.43f,Screen.height/2f-20,Screen.width-100,200), "Test 2: " + WYNIK2.ToString(), STYLE3);
		GUI.Box(new Rect(Screen.width*0.43f,Screen.height/2f+10,Screen.width-100,200), "Test 3: " + WYNIK3.ToString(), STYLE3);
		GUI.Box(new Rect(Screen.width*0.43f,Screen.height/2f+40,Screen.width-100,200), "Test 4: " + WYNIK4.ToString(), STYLE3);
		
		GUI.Box(new Rect(50,Screen.height-50,100,50), "v1.5", STYLE2);
		GUI.Box(new Rect(Screen.width/2f,Screen.height-50,100,50), "Creator: Jan Kowal", STYLE2);
	}


}

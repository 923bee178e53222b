/*
 * Runs a character-select screen that unlocks choices by the best time stored under the "bt"
 * preference. Start sizes the labels once by screen width. OnGUI redraws lock overlays and pick
 * buttons every frame. A pick writes 1, 2 or 3 to "pi", which gameover also reads, and then loads
 * the "start" scene.
 */
using UnityEngine;

public class choosingscript : MonoBehaviour {

	public PlayerPrefs pi;
	public PlayerPrefs bt;
	public GUIText textoverlay;
	public GUIText need1, need2;
	public GUIText youhave;
	public GUIStyle clear;
	public GUIStyle locked;

	// Use this for initialization
	void Start () {
	textoverlay.text = "Choose Your Character";
		//size text on gui
		if (Screen.width <= 480) {
			textoverlay.fontSize = 30	;
			need1.fontSize = 15;
			need2.fontSize = 15;
			youhave.fontSize = 25;
		} else if (Screen.width <= 600 && Screen.width >= 480) {
			textoverlay.fontSize = 40;
			need1.fontSize = 20;
			need2.fontSize = 20;
			youhave.fontSize = 30;
		} else if (Screen.width <= 960 && Screen.width >= 600) {
			textoverlay.fontSize = 40	;
			need1.fontSize = 23;
			need2.fontSize = 23;
			youhave.fontSize = 30;
		} else if (Screen.width <= 1280 && Screen.width >= 960) {
			textoverlay.fontSize = 50;
			need1.fontSize= 35;
			need2.fontSize = 35;
			youhave.fontSize = 45;
		} else if (Screen.width <= 1920 && Screen.width >= 1280) {
			textoverlay.fontSize = 100;
			need1.fontSize = 50;
			need2.fontSize = 50;
			youhave.fontSize = 75;
		} else if (Screen.width >= 1920) {
			textoverlay.fontSize = 120;
			need1.fontSize = 70;
			need2.fontSize = 70;
			youhave.fontSize = 105;
		}
	}
	void Update() {
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel("start");
		}
	}
	void OnGUI () {
	
		// The overlays follow the best time. Under 50, both the middle and right slots are
		// covered. At 75, only the right slot is covered. At 100 or more, every hint label is
		// cleared.
		if (PlayerPrefs.GetFloat ("bt") < 50) {
			GUI.Box(new Rect (Screen.width /2.4f, Screen.height/2f, Screen.width/18f, Screen.height/10f), string.Empty, locked);
			GUI.Box(new Rect (Screen.width /1.5f, Screen.height/2f, Screen.width/18f, Screen.height/10f), string.Empty, locked);
			youhave.text = "You Have: " + PlayerPrefs.GetFloat ("bt") + " Seconds";
			need1.text = "50 Seconds";
			need2.text = "100 Seconds";
		}
		else if (PlayerPrefs.GetFloat ("bt") < 100) {
			GUI.Box(new Rect (Screen.width /1.5f, Screen.height/2f, Screen.width/18f, Screen.height/10f), string.Empty, locked);	
			youhave.text = "You Have: " + PlayerPrefs.GetFloat ("bt") + " Seconds";
			need1.text = string.Empty;
			need2.text = "100 Seconds";
		}
		else if (PlayerPrefs.GetFloat ("bt") >= 100) {
	
			need1.text = string.Empty;
			need2.text = string.Empty;
			youhave.text  = string.Empty;
		}
		// The left slot picks character 1 with no time requirement.
		if (GUI.Button (new Rect (Screen.width /5.3f, Screen.height /3.2f,Screen.width /7.5f, Screen.height/3.5f), string.Empty, clear)) {
			PlayerPrefs.SetInt("pi",1);
			Application.LoadLevel("start");
		}
		// The right slot needs a best time of 100 and then stores 2; a click below that does
		// nothing.
		if (GUI.Button (new Rect (Screen.width /1.5f, Screen.height /3.2f,Screen.width /5.6f, Screen.height/3.5f), string.Empty, clear)) {
			if (PlayerPrefs.GetFloat ("bt") >= 100) {
				PlayerPrefs.SetInt("pi",2);
				Application.LoadLevel("start");
			}
		}
		// The middle slot needs 50 and stores 3, matching the lock box drawn at width/2.4.
		if (GUI.Button (new Rect (Screen.width /2.5f, Screen.height /3.2f, Screen.width /5.6f, Screen.height/3.5f), string.Empty, clear)) {
			if (PlayerPrefs.GetFloat ("bt") >= 50) {
				PlayerPrefs.SetInt("pi",3);
				Application.LoadLevel("start");
			}
		}
	}
}

/*
 * Shows the game-over screen. Start hides all three character objects, then reveals the one chosen
 * by the "pi" preference and plays its sound. It also prints the last ("lt") and best ("bt") times
 * and sizes text by screen width. Update blinks the retry label between white and black. OnGUI
 * draws store-page buttons, a Retry button that loads the scene for the chosen character, and a
 * Menu button.
 */
using UnityEngine;

public class gameover : MonoBehaviour {

	public GameObject ch1, ch2, ch3;
	public PlayerPrefs pi;
	public int thiscolor;
	public float time;
	public AudioSource audioutka;
	public AudioSource audiocat;
	public AudioSource audiodog;
	public GUIText result;
	public GUIStyle moregames;
	public GUIStyle rategame;
	public GUIStyle texted;
	public GUIStyle texted1;

	// Use this for initialization
	void Start () {
		time = 0;
		thiscolor = 0;
		ch1.SetActive (false);
		ch2.SetActive (false);
		ch3.SetActive (false);
		result.text = "You Lasted: " + PlayerPrefs.GetFloat ("lt") + " Seconds\r\nYour Best: " + PlayerPrefs.GetFloat ("bt") + " Seconds"; 
		//size text on gui
		if (Screen.width <= 480) {
			result.fontSize = 18;
			texted.fontSize =	20;
			texted1.fontSize =	20;
		} else if (Screen.width <= 600 && Screen.width > 480) {
			result.fontSize = 30;
			texted.fontSize =	35;
			texted1.fontSize =	35;
		} else if (Screen.width <= 960 && Screen.width > 600) {
			result.fontSize = 35;
			texted.fontSize =	40;
			texted1.fontSize =	40;
		} else if (Screen.width <= 1280 && Screen.width > 960) {
			result.fontSize = 52;
			texted.fontSize =	68;
			texted1.fontSize =	68;
		} else if (Screen.width <= 1920 && Screen.width > 1280) {
			result.fontSize = 70;
			texted.fontSize =	110;
			texted1.fontSize =	110;
		} else if (Screen.width >= 1920) {
			result.fontSize = 80;
			texted.fontSize =	100;
			texted1.fontSize =	100;
		}




		if (PlayerPrefs.GetInt ("pi") == 1) {
			ch1.SetActive (true);
			audiocat.playOnAwake = true;
			audiocat.Play();
		}else if (PlayerPrefs.GetInt ("pi") == 2) {
			ch2.SetActive (true);
			audioutka.playOnAwake = true;
			audioutka.Play();
			} else if (PlayerPrefs.GetInt ("pi") == 3) {
				ch3.SetActive (true);
			audiodog.Play();
			}
	}

	// Update is called once per frame
	void Update () {
			
		// Lerp clamps its factor to 0..1, so with time*1.5 the fade finishes at about 0.67 s; e.g.
		// time 0.4 gives a factor of 0.6. The color then holds until the 0.8 s flip below reverses
		// the direction.
		if (thiscolor == 0) {
			texted1.normal.textColor = Color.Lerp(Color.white, Color.black, time * 1.5f);
		} else if (thiscolor == 1) {
			texted1.normal.textColor = Color.Lerp(Color.black, Color.white, time * 1.5f);
		}
		if (time >= 0.8f) {
			time = 0;
			
			if (thiscolor == 0) {
				thiscolor = 1;
			} else 
			if (thiscolor == 1) {
				thiscolor = 0;
			}
		}
		// This runs after the reset, so each new phase starts at one frame's delta rather than at
		// zero.
		time += Time.deltaTime;
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel("start");
		}
	}
	void OnGUI() {
		// Screen.width and Screen.height are ints, so divisions like width/50 truncate; e.g. width
		// 1000 gives x 20.
		if(GUI.Button(new Rect(Screen.width/50, Screen.height/5, Screen.width /6, Screen.height/3), string.Empty, moregames))
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
		}
		if(GUI.Button(new Rect(Screen.width/1.25f, Screen.height/5,Screen.width /7, Screen.height/3), string.Empty, rategame))
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.cat");
		}
		if(GUI.Button(new Rect(Screen.width * 4.5f/ 8, Screen.height /1.63f, Screen.width / 2.5f, Screen.height/3.8f), "Tap To Retry", texted1))
		{
			// Any "pi" other than 1, 2 or 3 leaves the retry button with no scene to load.
			if (PlayerPrefs.GetInt ("pi") == 1) {
				Application.LoadLevel("GameCh_1");
			}
			if (PlayerPrefs.GetInt ("pi") == 2) {
				Application.LoadLevel("GameCh_2");
			}
			if (PlayerPrefs.GetInt ("pi") == 3) {
				Application.LoadLevel("GameCh_3");
			}
		}
		if(GUI.Button(new Rect(Screen.width/16, Screen.height/1.63f, Screen.width * 3/ 8, Screen.height/3.8f), "Go To Menu", texted))
		{
			Application.LoadLevel("start");
		}
	}
}

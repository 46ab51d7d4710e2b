/*
 * Drives a timed level where enemyLength, shared with other scripts, must reach 50 within 60
 * seconds. Update runs the countdown unless Score.isPausee is set and derives minutes, seconds and
 * hundredths from it. OnGUI draws the HUD and whichever end screen the flags call for. At 50,
 * showWinScreen runs after two seconds and sets next; OnGUI then writes the completion keys and
 * Newlevel13 to PlayerPrefs and offers only a menu button. When time runs out, OnGUI shows the
 * fail screen with retry and menu buttons. Start resets the statics, because they survive scene
 * reloads.
 */
using UnityEngine;


using UnityEngine.UI;





public class newlevel12 : MonoBehaviour {

	

	/// <summary>
	/// Raised before the fail screen reloads the scene and cleared by Start on the reloaded
	/// instance.
	/// </summary>
	public static bool levelRestart;

	

	public GameObject player;

	

	/// <summary>
	/// Static counter that other scripts raise; compared with 50 in Update.
	/// </summary>
	public static int enemyLength;

	

	public static bool LevelClear =  true;

	

	public static bool Death_Ad=  true;

	

	/// <summary>
	/// Remaining seconds. Update subtracts frame time, and OnGUI overwrites it on the end screens.
	/// </summary>
	public static float myTimer;

	

	public Texture timerframe;

	

	public bool isGameOver;

	

	public string textTime;

	

	private int minutes;

	

	private int seconds;

	

	private int fraction;

	

	private bool isInMyTimer;

	

	public bool indication;

	

	public bool startnow;

	

	public static int died;

	

	public static bool achieved;

	

	public Texture time;

	public GUISkin guiSkin;

	public Texture missioncomplete;

	public Texture missioncomplete1;

	public Texture levelfail;

	public Texture levelfail1;

	public GameObject cam;

	public bool level_second;

	public Texture objective_level2;

	public Texture objective2;

	public bool next;

	/// <summary>
	/// With clearonce, runs the print in an end screen only on its first OnGUI pass.
	/// </summary>
	private bool failedonce = true;

	public static bool timeAdded;

	public int i;

	

	

	public static bool MissionComplete_bool;

	

	public static bool GameOver_bool;

	public static bool hidethetime;

	private bool clearonce = true;

	// Use this for initialization

	void Start () {        

		// Statics carry over between scene loads, so each one is reset here before play starts.
		failedonce = true;

		hidethetime = false;

		clearonce = true;

		levelRestart = false;

		enemyLength = 0;

		next = false;

		// Player active and cam inactive during play; both end screens reverse this.
		player.SetActive (true);

		cam.SetActive (false);

		minutes = 0;

		seconds = 0;

		fraction = 0;

		// Countdown of 60 seconds, shown as 01:00:00.
		myTimer = 60;

		MissionComplete_bool = false;

		GameOver_bool = false;

	}

	

	// Update is called once per frame

	void Update () {

		// Re-invoked on each frame at 50. The repeats are harmless because showWinScreen only sets
		// next.
		if (enemyLength == 50) {

			Invoke("showWinScreen",2f);

		}

		

		if (Score.isPausee == false) {

			// Frame time is only subtracted while the game is unpaused.
			myTimer -= Time.deltaTime;

		}

		isInMyTimer = true;

		// Integer parts of the countdown: 42.5 gives 00:42:50.
		minutes = (int)myTimer/60;

		seconds = (int)myTimer%60;

		fraction = (int)(myTimer * 100) % 100;

		

		// Held Z saves one screenshot per frame at double resolution, each with the next value of
		// i in its file name.
		if (Input.GetKey(KeyCode.Z)) {  

			Application.CaptureScreenshot("ScreenShot" + i + ".png",2);

			i ++;

		}

	}

	private void dead()

	{

	}

	

	

	private void delay()

	{

		achieved = true;

	}

	

	

	

	private void timestart()

	{

		indication = false;

		startnow = true;

	}

	void OnGUI(){

		

		// Timer frame and /50 label, hidden once either end screen sets hidethetime.
		if (hidethetime == false) {

			GUI.Label (new Rect (Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "   /50", guiSkin.customStyles [15]);

			

			

			GUI.DrawTexture (new Rect (Screen.width * 0.02f, Screen.height * 0.03f, Screen.width * 0.25f, Screen.height * 0.12f), time);

			

		}

		

		if (timeAdded == true) {

			GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20f, Screen.height * 20f),"4 Seconds Added",guiSkin.customStyles[15]);

			// Several hideTimeAdded calls get queued because OnGUI runs more than once per frame. The
			// earliest one hides the label after three seconds.
			Invoke("hideTimeAdded",3f);

		}

		

		// Win screen, drawn each OnGUI pass while next is set.
		if(next==true)

		{

			PlayerPrefs.SetInt ("Level4Completed", 1);

			PlayerPrefs.SetInt ("LevelClear", 1);

			MissionComplete_bool = true;

			hidethetime = true;

			if (clearonce == true) {

				print ("add here");

				clearonce = false;

			}

			// Resetting to 1 on every pass keeps the myTimer<=0 fail branch below from also firing
			// while Update counts down.
			myTimer = 1f;

			cam.SetActive(true);

			player.SetActive (false);

			

			GUI.DrawTexture(new Rect(Screen.width * 0f , Screen.height *0f,Screen.width,Screen.height ),missioncomplete);

			

			// Single button: stores Newlevel13 and returns to build index 0.
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.43f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [9])) {

				PlayerPrefs.SetInt ("Newlevel13", 13);

				Application.LoadLevel(0);

			}

			

			

		}

		

		// Time-out fail screen, skipped while Status5.died is 12; zeroing the timer and setting
		// hidethetime hides the countdown label below.
		if(myTimer<=0 && Status5.died!=12)

		{

			myTimer = 0f;

			PlayerPrefs.SetInt ("GameOver", 1);

			GameOver_bool = true;

			Score.canPause = false; 

			hidethetime = true;

			if (failedonce == true) {

				print ("add here");

				failedonce = false;

			}

			cam.SetActive(true);

			player.SetActive (false);

			

			GUI.DrawTexture(new Rect(Screen.width * 0f , Screen.height *0f,Screen.width,Screen.height ),levelfail);

			

			// Retry sets levelRestart, then reloads this scene, whose Start clears it again.
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [10])) {

				levelRestart = true;

				Application.LoadLevel(Application.loadedLevel);

			}

			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [9])) {

				Application.LoadLevel(0);

				

			}

		}

		

		

		// Objective panel from the inspector flag level_second; it suppresses the win screen and
		// pins the timer at 1.
		if (level_second == true) {

			

			next=false;

			next=false;

			myTimer = 1f;

			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f),objective_level2);

			GUI.DrawTexture (new Rect (Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f),objective2);

			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.26f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [1])) {

				Status5.died = 0;

				// load runs two seconds after the click.
				Invoke("load",2f);

				

			}

			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.26f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [9])) {

				Application.LoadLevel(0);

			}

		}

		if (hidethetime == false) {

			// Two-digit minutes, seconds and hundredths.
			textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds,fraction);

			GUI.Label (new Rect(Screen.width*0.1f,Screen.height*0.06f,Screen.width*2f,Screen.height*2f),textTime,guiSkin.customStyles[15]);

		}

		

	}

	void hideTimeAdded()

	{

		timeAdded = false;

	}

	

	/// <summary>
	/// Saves the unlock, starts the activity spinner, then loads the next scene by build index.
	/// </summary>
	void load()

	{

		PlayerPrefs.SetInt ("Newlevel13", 13);

		Load ();

		Application.LoadLevel (Application.loadedLevel + 1);

	}

	

	void showWinScreen ()

	{

		next = true;

	}

	

	void Load ()

	{

		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);

		Handheld.StartActivityIndicator();

	}

}

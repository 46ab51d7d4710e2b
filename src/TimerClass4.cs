/*
 * Runs a 130-second countdown level with an on-screen timer and result screens. Update counts the
 * shared static timer down unless Score.isPausee is set. It splits the time into minutes, seconds
 * and hundredths, and schedules the win screen once enemyLength reaches 10. OnGUI draws the HUD
 * and then, depending on flags, a mission-complete screen, a level-fail screen (time out while
 * Status5.died is not 8) or an objective panel. Their buttons load the next scene after a delay,
 * reload the current scene or return to scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
public class TimerClass4 : MonoBehaviour
{
	public static bool LevelClear = true;
	public static bool Death_Ad = true;
	public static bool levelRestart;
	bool failedonce=true;
	bool clearonce=true;
	public GameObject player;
	public static int enemyLength;
	/// <summary>
	/// Static, so every instance and other scripts share one value; Start sets it to 130 seconds.
	/// </summary>
	public static float myTimer ; //for the timer
	public Texture timerframe;
	public bool isGameOver ; //for the game over condition
	public string textTime;
	int minutes;//initalisation of minutes
	int seconds;//intialisation of secons
	int fraction; //initialisation of fractions
	bool isInMyTimer = false; // to check whether the timer starts and ends
	public bool indication=false;
	public bool startnow=false;
	public static int died=0; // number of killing
	public static bool achieved =false;
	public Texture time;
	public GUISkin guiSkin;
	public Texture missioncomplete;
	public Texture missioncomplete1;
	public Texture levelfail;
	public Texture levelfail1;
	public GameObject cam;
	public bool level_second = false;
	public Texture objective_level2;
	public Texture objective2;
	public bool next=false;
	public static bool timeAdded;
	/// <summary>
	/// Screenshot counter appended to each file name so captures do not share a name.
	/// </summary>
	public int i = 0;
	public static bool MissionComplete_bool = false;
	public static bool GameOver_bool = false;
	public static bool hidethetime = false;
	// Use this for initialization
	void Start () {
		// Unity keeps static fields across scene loads, so these are reset here or a reload would
		// start with the previous run's win, fail or hide state.
		hidethetime = false;
		failedonce=true;
		clearonce=true;
		levelRestart=false;
		enemyLength=0;
		next=false;
		player.SetActive(true);
		cam.SetActive(false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		myTimer = 130;
		MissionComplete_bool = false;
		GameOver_bool = false;
	
	}
	

	void Update () {

		// Only exactly 10 triggers this; while it stays 10, a new Invoke is queued every frame,
		// and each one just sets next to true.
		if (enemyLength == 10)
		{
			// Ten counted kills show the mission-complete screen two seconds later through
			// showWinScreen.
			Invoke("showWinScreen", 2f);
		}
		if (!Score.isPausee) {
			
			// Nothing here stops the value going below zero; OnGUI clamps it to 0 when the fail
			// screen shows.
			myTimer-=Time.deltaTime;
		}
		
			isInMyTimer = true; // the timer active. so timer value can be obtained
		
		// The cast binds before the division, so this is integer math. For example, 75.42 gives
		// 75/60 = 1 minute, 75%60 = 15 seconds and (int)7542%100 = 42 hundredths.
		minutes = (int) myTimer/60; //formula for calclating minutes
		seconds = (int) myTimer%60; //formula for calclating seconds
		fraction = (int)(myTimer*100)%100; //formula for calclating fractions
		
		//To take screen shots 
		if(Input.GetKey(KeyCode.Z))
		{
			// GetKey is true on every frame the key is held, so each held frame writes another
			// file at twice the screen resolution.
			Application.CaptureScreenshot ("ScreenShot"+i+".png",2);  
			i++;  
		}
		
	}
	void dead()
	{
	}
	void delay()
	{
		achieved = true;
	}
	void timestart()
	{
		indication = false;
		startnow = true;
	}
	//ondisplay of the game
	void OnGUI()
	{


		 
		if(!hidethetime )
		{
			//counter of total number of enemy killed
			GUI.Label(new Rect(Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /10",guiSkin.customStyles[15]);
			GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.03f, Screen.width * 0.25f, Screen.height * 0.12f), time);
		}
		if(timeAdded)
		{
			// OnGUI can run several times per frame, so this queues many calls; the first to run
			// after 3 seconds clears the flag.
			GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.3f, Screen.width * 20f, Screen.height * 20f), "4 Seconds Added",guiSkin.customStyles[15]);
			Invoke("hideTimeAdded", 3);
		}
		if (next) 
		{
			PlayerPrefs.SetInt("Level2Completed",1);
			PlayerPrefs.SetInt("LevelClear",1);
			MissionComplete_bool = true;
			hidethetime = true;
			if (clearonce) {
				print ("add here");
				clearonce=false;
			}
			// Holding the timer at 1 keeps the time-out branch below from firing while this screen
			// is shown.
			myTimer = 1;
			cam.SetActive (true);
			player.SetActive (false);
			GUI.DrawTexture (new Rect (Screen.width * 0.00f, Screen.height * 0.00f, Screen.width, Screen.height), missioncomplete);
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.15f), (""), (guiSkin.customStyles [11]))) {
				// load runs 2 seconds later; it shows the device loading spinner and then opens
				// the next scene by build index.
				Status5.died = 0;
				
				Invoke("load",2f);


			}


			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), (""), (guiSkin.customStyles [9]))) {
				PlayerPrefs.SetInt("LevelSel3",3);
				Application.LoadLevel (0);
			}
		}


		if (myTimer <= 0 && Status5.died != 8) //if timer runs out and the kill count is not 8, game over
		{
			// Clamped so the displayed time stops at 00:00:00 rather than going negative.
			myTimer = 0;
			GameOver_bool = true;
			hidethetime = true;
			Score.canPause = false;
			PlayerPrefs.SetInt("GameOver",1);
			cam.SetActive (true);
			if (failedonce) {
				print ("add here");
				failedonce=false;
			}
			player.SetActive (false);
			GUI.DrawTexture (new Rect (Screen.width * 0.00f, Screen.height * 0.00f, Screen.width, Screen.height), levelfail);
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.15f), (""), (guiSkin.customStyles [10]))) {
				// Set just before the current scene is reloaded by its index.
				levelRestart=true;
				Application.LoadLevel (Application.loadedLevel);
			}

			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), (""), (guiSkin.customStyles [9]))) {
				Application.LoadLevel (0);
			}
		}




		if (level_second) {
			// Clears next so the mission-complete screen is not drawn on later frames, and the
			// timer is held at 1 as on the win screen.
			next=false;
			myTimer = 1;
			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective_level2);
			GUI.DrawTexture (new Rect (Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective2);
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.26f, Screen.height * 0.15f), (""), (guiSkin.customStyles [1]))) {
				
				Status5.died = 0;
				Invoke("load",2f);

			}

			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.26f, Screen.height * 0.15f), (""), (guiSkin.customStyles [9]))) {
				Application.LoadLevel (0);
			}
		}

		//for the label representaiton of timer
		if(!hidethetime )
		{

			// For example, minutes 1, seconds 15 and fraction 42 render as "01:15:42".
			textTime = string.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds,fraction);
			GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.06f, Screen.width * 2f, Screen.height * 2f), textTime,guiSkin.customStyles[15]);
		}
	}
	void hideTimeAdded()
	{
		timeAdded = false;
	}
	void load()
	{
		PlayerPrefs.SetInt("LevelSel3",3);
		Load ();
		// The next scene is the one after the current scene in the build order.
		Application.LoadLevel (Application.loadedLevel+1);
	}
	void showWinScreen()
	{
		next = true;
	}
	void Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
}

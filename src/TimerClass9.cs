/*
 * Runs a 100-second level countdown with a two-step ending. An enemyLength of exactly 30 leads
 * showWinScreen to set nex. The nex screen's first button sets level_second, which clears nex and
 * shows a second screen whose first button loads the next build index. Update drains the static
 * myTimer and computes minutes, seconds and hundredths. OnGUI draws the timer text whenever
 * isInMyTimer is set, which Update does on every frame. Running out of time while Status5.died is
 * not 14 opens the fail screen.
 */
using UnityEngine;

public class TimerClass9 : MonoBehaviour
{
	
	public static bool levelRestart;
	public GameObject player;
	public static int enemyLength;
	
	/// <summary>
	/// Seconds left. The nex and level_second branches set it to 1 on every GUI call, which keeps
	/// the fail branch closed.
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
	public Texture missioncomplete,missioncomplete1;
	public Texture levelfail1;

	public Texture levelfail;
	
	public GameObject cam;
	
	
	
	
	public bool level_second;
	public Texture objective_level2,objective2;
	
	public bool nex = false;

	/// <summary>
	/// Starts true and is not read by the screens below, which read nex (set by showWinScreen) and
	/// level_second.
	/// </summary>
	public bool next = true;
	public static bool timeAdded;
	public int i;
	public static bool MissionComplete_bool;
	public static bool GameOver_bool;
	public static bool LevelClear = true;
	public static bool Death_Ad = true;

	// Use this for initialization
	void Start ()
	{
        levelRestart = false;
		enemyLength = 0;
		next=true;
			player.SetActive (true);
        cam.SetActive (false);
        minutes = 0;
		seconds = 0;
		fraction = 0;
        // 100 seconds first shows as 01:40:00.
        myTimer = 100f;
        MissionComplete_bool = false;
		GameOver_bool = false;
        
    }
	
	
	// Update is called once per frame
	void Update ()
	{
		
		// Only an exact count of 30 queues showWinScreen. While the count stays at 30, it is queued
		// every frame.
		if (enemyLength == 30) {
			Invoke ("showWinScreen", 2);
		}
		if (Score.isPausee == false) {
			myTimer -= Time.deltaTime;	
		}
		
		isInMyTimer = true;
        // Example: myTimer 59.999 gives 0 minutes, 59 seconds and (int)5999 % 100 = 99, so
        // 00:59:99.
        minutes = (int)myTimer / 60;
        seconds = (int)myTimer % 60;		
		fraction = (int)(myTimer * 100) % 100;	
		
		
		
		// Saves one double-size screenshot per frame while Z is held, indexed by i.
		if (Input.GetKey (KeyCode.Z)) {			
			Application.CaptureScreenshot ("ScreenShot" + i + ".png",2);	
			i++;		
		}			
	}
	
	void dead ()
	{
	}
	
	void delay ()
	{
		achieved=true;
	}

	void timestart ()
	{
		indication=false;
		startnow=true;
	}

	/// <summary>
	/// There is no hidethetime here, so the time texture and the timer text draw on every GUI call,
	/// over the end screens as well. Branch order decides which screen paints on top.
	/// </summary>
	void OnGUI ()
	{
		
		if (timeAdded) {
			GUI.Label (new Rect (Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20, Screen.height * 20), " 2 Seconds Added", guiSkin.customStyles [15]);
			// Queued on each GUI call while timeAdded is true. The first hideTimeAdded to run,
			// about 3 s later, clears it.
			Invoke ("hideTimeAdded", 3);
		}
        GUI.DrawTexture(new Rect(Screen.width * 0.1f, Screen.height * 0.04f, Screen.width * 0.3f, Screen.height * 0.06f), time);

		// First end screen. It writes Level10Completed on every GUI call while nex stays true.
		if (nex) {
			PlayerPrefs.SetInt("Level10Completed", 1);
			MissionComplete_bool = true;
			myTimer = 1f;
			cam.SetActive (true);
			player.SetActive (false);
			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), missioncomplete);
			GUI.DrawTexture (new Rect (Screen.width * 0.34f, Screen.height * 0.37f, Screen.width * 0.3f, Screen.height * 0.13f), missioncomplete1);
			// The style 11 button moves on to the level_second screen, which then clears nex.
			if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f , Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[11]))
            {
                level_second = true;
			}
		
			if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[9]))
            {
                Application.LoadLevel(0);
			}
		}
		// Fail screen when time runs out, unless Status5.died equals 14. It stores GameOver as 0
		// and disables pausing.
		if (myTimer <= 0 && Status5.died!=14) {
			myTimer = 0f;
			PlayerPrefs.SetInt("GameOver", 0);
			Score.canPause = false;
			GameOver_bool = true;
			cam.SetActive (true);
			player.SetActive (false);
			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height *0.9f), levelfail);
			GUI.DrawTexture (new Rect (Screen.width * 0.34f, Screen.height * 0.37f, Screen.width * 0.3f, Screen.height * 0.1f), levelfail1);
			
			if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[10]))
            {
                levelRestart = true;

					Application.LoadLevel(Application.loadedLevel);

			}
			
				if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[9]))
            {
                    Application.LoadLevel(0);
			}
		}
		// Second end screen. Its style 1 button clears Status5.died and calls load after 2 s.
		if (level_second) {
			next = false;
			nex = false;
			myTimer = 1f;
			
			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height *0.9f), objective_level2);
			GUI.DrawTexture (new Rect (Screen.width * 0.34f, Screen.height * 0.36f, Screen.width * 0.3f, Screen.height * 0.11f), objective2);
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles [1])) {
                Status5.died = 0;
				Invoke ("load", 2);
			}

				if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles [9])) {
					Application.LoadLevel (0);
				}

		
		}
		
		if (isInMyTimer) {
				textTime = string.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
				GUI.Label (new Rect (Screen.width * 0.15f, Screen.height * 0.07f, Screen.width * 2f, Screen.height * 2f), textTime, guiSkin.customStyles [15]);
			}
	}

	void hideTimeAdded ()
	{
		timeAdded = false;
	}

	/// <summary>
	/// Starts the activity indicator, then loads the next build index.
	/// </summary>
	void load ()
	{
		Load ();

		Application.LoadLevel (Application.loadedLevel + 1);
	}
	
	void showWinScreen ()
	{
		nex = true;
	}

	void Load ()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
	}
}

/*
 * Drives a timed level on a 130-second countdown: Start clears the shared statics, Update runs the
 * clock while Score.isPausee is false and breaks it into display fields, and OnGUI draws the
 * timer, an 18-kill counter and either end screen. Reaching the kill target queues showWinScreen,
 * whose flag makes OnGUI record progress and offer continue or menu. Running out of time shows
 * retry and menu instead. enemyLength, timeAdded and hidethetime are statics other scripts can
 * change.
 */
using UnityEngine;

public class TimerClass6 : MonoBehaviour {

	public static bool levelRestart;
	public GameObject player;
	public static int enemyLength;
	public static float myTimer;
	public Texture timerframe;	
	public bool isGameOver = false;
	public string textTime;
	private int minutes, seconds, fraction;
	private bool isInMyTimer = false;
	public bool indication;
	public bool startnow;
	public static int died;
	public static bool achieved= false;
	public Texture time;
	
	public GUISkin guiSkin;
	public Texture missioncomplete; public Texture missioncomplete1;
	public Texture levelfail;  public Texture levelfail1;
	public GameObject cam;
	public bool level_second;
	public Texture objective_level2; public Texture objective2;
	
	public bool next=false;
	public static bool timeAdded=false;
	private bool failedonce = true;
	private bool clearonce = true;
	
	public static bool MissionComplete_bool;
	public static bool GameOver_bool;
	public static bool LevelClear=true;
	public static bool Death_Ad=true;
	public static bool hidethetime;


	public int i=0;
	// Use this for initialization
	void Start () 
	{
		// Reset here because static values carry over when the scene is reloaded, and a stale
		// hidethetime would otherwise hide the clock on the new run.
		failedonce = true; hidethetime = false; clearonce = true;
		levelRestart = false;
		enemyLength = 0;
		next=false;
		player.SetActive(true);
		cam.SetActive (false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		myTimer = 130;
		MissionComplete_bool = false;
		GameOver_bool = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Each frame at 18 kills queues one more showWinScreen; the clear screen follows two seconds
		// later.
		if(enemyLength == 18)
		{
			Invoke ("showWinScreen",2f);
		}
		// The pause check covers only the next line, so isInMyTimer is set even while paused.
		if(Score.isPausee==false)
		myTimer -= Time.deltaTime;
		isInMyTimer = true;
		
		// For myTimer 61.5 this yields minutes 1, seconds 1 and fraction 50, shown as 01:01:50.
		minutes = ((int)myTimer / 60);
		seconds = ((int)myTimer % 60);
		fraction = (int)(myTimer * 100) % 100;

		if(Input.GetKey(KeyCode.Z) ) 
		{
			// Each frame Z is held saves a new screenshot at double resolution, numbered by i.
			Application.CaptureScreenshot("ScreenShot"+i+".png", 2);
			i++;
		}

	}
	
	void dead()
	{
	}
	
	void delay()
	{
		achieved=true;
	}

	void timestart()
	{
		indication = false;
		startnow = true;
	}
	void OnGUI()
	{
		if(!hidethetime)
		{
			GUI.Label(new Rect(Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /18", guiSkin.customStyles[15]);
			GUI.DrawTexture (new Rect((Screen.width * 0.02f), (Screen.height * 0.03f), (Screen.width * 0.25f), (Screen.height * 0.12f)), time);
		}

		if(timeAdded)
		{
			// Because OnGUI runs more than once per frame, a hideTimeAdded is queued on each pass;
			// the earliest one clears timeAdded roughly three seconds after the message first
			// shows.
			GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20f, Screen.height * 20f), "4 Seconds Added", guiSkin.customStyles[15]);
			Invoke("hideTimeAdded",3f);
		}
		if(next==true){
			PlayerPrefs.SetInt("Level4Completed", 1);
			PlayerPrefs.SetInt("LevelClear", 1);
			MissionComplete_bool = true;
			hidethetime = true;
			if(clearonce)
			{
				print ("add here");
				clearonce = false;
			}
			// Holding the timer at 1 on every pass stops the time-up check below from also
			// triggering.
			myTimer = 1;
			cam.SetActive(true); player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width * 0.00f, Screen.height * 0.00f, Screen.width,Screen.height), missioncomplete);
			// The continue button clears Status5.died and defers load by two seconds.
			if(GUI.Button(new Rect(Screen.width * 0.39f,Screen.height * 0.3f,Screen.width * 0.25f,Screen.height * 0.15f),string.Empty, guiSkin.customStyles[11]))
			{							
				Status5.died =0;
				Invoke("load",2f);
			}		
			if(GUI.Button(new Rect(Screen.width * 0.39f,Screen.height * 0.55f,Screen.width * 0.25f,Screen.height * 0.15f),string.Empty, guiSkin.customStyles[9])	)
			{
				PlayerPrefs.SetInt("LevelSel5", 5);
				Application.LoadLevel(0);
			}
		}
		// Running out of time counts as failure unless Status5.died is 12.
		if(myTimer <= 0 && Status5.died != 12)
		{
			myTimer= 0;
			PlayerPrefs.SetInt("GameOver", 1);
			GameOver_bool = true;
			Score.canPause = false;
			hidethetime = true;
			if(failedonce)
			{
				print ("add here");
				failedonce = false;
			}
			cam.SetActive(true); player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width * 0.00f, Screen.height * 0.00f, Screen.width,Screen.height), levelfail);	
			if(GUI.Button(new Rect(Screen.width * 0.39f,Screen.height * 0.3f,Screen.width * 0.25f,Screen.height * 0.15f),string.Empty, guiSkin.customStyles[10]))
			{						
				levelRestart = true;
				// Reloading this scene calls Start again, which restores the 130-second timer.
				Application.LoadLevel(Application.loadedLevel);
			}				
			if(GUI.Button(new Rect(Screen.width * 0.39f,Screen.height * 0.55f,Screen.width * 0.25f,Screen.height * 0.15f),string.Empty, guiSkin.customStyles[9])	)
			{
				Application.LoadLevel(0);			
			}
		}
		if(level_second)
		{
			// On every pass next is cleared and the timer pinned, so the timeout branch stays off;
			// the buttons behave like the clear screen's.
			next = false;
			next = false; myTimer = 1;
			GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f ,Screen.height * 0.9f), objective_level2);
			GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f ,Screen.height * 0.04f), objective2);
			if(GUI.Button(new Rect(Screen.width * 0.39f,Screen.height * 0.3f,Screen.width * 0.26f,Screen.height * 0.15f),string.Empty, guiSkin.customStyles[1]))	
			{				
				Status5.died =0;
				Invoke("load",2f);
			}		
			if(GUI.Button(new Rect(Screen.width * 0.39f,Screen.height * 0.55f,Screen.width * 0.26f,Screen.height * 0.15f),string.Empty, guiSkin.customStyles[9])	)
			{
				Application.LoadLevel(0);
			}
		}
		if(!hidethetime)
		{
			// Formatted as in the example above; it stays hidden once either end screen sets
			// hidethetime earlier in the same pass.
			textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction); 
			GUI.Label(new Rect(Screen.width * 0.10f, Screen.height * 0.06f, Screen.width *2f, Screen.height*2f), textTime, guiSkin.customStyles[15]);
		}

	}


	
	
	void load()
	{
		
		// Stores the level-select value, shows the spinner through Load, then loads the following
		// build index.
		PlayerPrefs.SetInt("LevelSel5", 5);
		Load();
		Application.LoadLevel(Application.loadedLevel+1);
	}
	
	void showWinScreen()
	{
		// OnGUI opens the clear screen when this is set; any further queued calls set it again.
		next = true;
	}
	void hideTimeAdded()
	{
		timeAdded = false;
	}
	void Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
}

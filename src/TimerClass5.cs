/*
 * Runs one timed level: Start resets shared statics and arms a 140-second countdown, Update counts
 * it down unless Score.isPausee is set, and OnGUI draws the clock and the end screens. A delayed
 * showWinScreen sets next, after which OnGUI saves progress and offers continue or menu. When time
 * runs out it shows the fail screen with retry and menu buttons. Other scripts share statics such
 * as enemyLength and timeAdded with it.
 */
using UnityEngine;

public class TimerClass5 : MonoBehaviour {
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
	public int i=0;
	
	public static bool MissionComplete_bool;
	public static bool GameOver_bool;
	public static bool LevelClear=true;
	public static bool Death_Ad=true;
	public static bool hidethetime;
	
	// Use this for initialization
	void Start () 
	{
		// Statics survive a scene reload, so each one the GUI tests is reset here; otherwise a
		// restart would inherit the previous run's hidden clock and end flags.
		failedonce = true; clearonce = true;
		hidethetime = false;
		levelRestart = false;
		enemyLength = 0;
		next=false;
		player.SetActive(true);
		cam.SetActive (false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		myTimer = 140;		
		MissionComplete_bool = false;
		GameOver_bool = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Every frame the count equals 15 schedules another showWinScreen, so the clear screen opens
		// two seconds after the target is reached.
		if(enemyLength == 15)
		{
			Invoke ("showWinScreen",2f);
		}
		// Only the decrement is guarded by this check; the assignment after it runs every frame,
		// paused or not.
		if(Score.isPausee==false)
		myTimer -= Time.deltaTime;
		isInMyTimer = true;
		
		// Example: myTimer 125.37 gives minutes 2 and seconds 5 from the truncated 125, and
		// fraction 37 because 12537 % 100 is 37.
		minutes = ((int)myTimer / 60);
		seconds = ((int)myTimer % 60);
		fraction = (int)(myTimer * 100) % 100;

		if(Input.GetKey(KeyCode.Z) ) 
		{
			// The second argument doubles the capture resolution, and i numbers the files, so
			// holding Z writes one new file per frame.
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
			GUI.Label(new Rect(Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /15", guiSkin.customStyles[15]);
			GUI.DrawTexture (new Rect((Screen.width * 0.02f), (Screen.height * 0.03f), (Screen.width * 0.25f), (Screen.height * 0.12f)), time);
		}
		if(timeAdded)
		{
			// OnGUI can run several times a frame, so each pass queues another hideTimeAdded; the
			// first one to fire clears the flag about three seconds after the label appears.
			GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20f, Screen.height * 20f), "4 Seconds Added", guiSkin.customStyles[15]);
			Invoke("hideTimeAdded",3f);
		}

		// Pinning the timer at 1 on every pass keeps the timeout branch below from firing behind
		// the clear screen.
		if(next==true){ myTimer = 1;
			PlayerPrefs.SetInt(" Level3Completed", 1);
			PlayerPrefs.SetInt("LevelClear", 1);
			MissionComplete_bool = true;
			hidethetime = true;
			if(clearonce)
			{
				print ("add here");
				clearonce = false;
			}
		cam.SetActive(true); player.SetActive(false);
		
		GUI.DrawTexture(new Rect(Screen.width * 0.00f, Screen.height * 0.00f, Screen.width,Screen.height), missioncomplete);

		// Continue resets Status5.died, and two seconds later load opens the next scene.
		if(GUI.Button(new Rect(Screen.width * 0.39f,Screen.height * 0.3f,Screen.width * 0.25f,Screen.height * 0.15f),string.Empty, guiSkin.customStyles[11]))
		{			
			
			Status5.died =0;
			Invoke("load",2f);
		}		
		if(GUI.Button(new Rect(Screen.width * 0.39f,Screen.height * 0.55f,Screen.width * 0.25f,Screen.height * 0.15f),string.Empty, guiSkin.customStyles[9])	)
		{
			
			PlayerPrefs.SetInt("LevelSel4", 4);
			Application.LoadLevel(0);
		}
		}
		// Running out of time fails the level unless Status5.died equals 10.
		if(myTimer <= 0 && Status5.died != 10)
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
				// Reloading the scene runs Start again, which restores the timer and the flags.
				Application.LoadLevel(Application.loadedLevel);
			}				
			if(GUI.Button(new Rect(Screen.width * 0.39f,Screen.height * 0.55f,Screen.width * 0.25f,Screen.height * 0.15f),string.Empty, guiSkin.customStyles[9])	)
			{
				Application.LoadLevel(0);			
			}

		}
		if(level_second)
		{
			// Clears next on each pass and pins the timer, which blocks the timeout branch; the
			// two buttons mirror the clear screen's.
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
			// Each field has two digits, so the example above shows 02:05:37. This is skipped when
			// an end screen set hidethetime earlier in this pass.
			textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction); 
			GUI.Label(new Rect(Screen.width * 0.10f, Screen.height * 0.06f, Screen.width *2f, Screen.height*2f), textTime, guiSkin.customStyles[15]);
		}
 
	
  }


	
	void load()
	{
		
		// Saves the level-select value, starts the loading spinner, then opens the scene after
		// this one in the build order.
		PlayerPrefs.SetInt("LevelSel4", 4);
		Load();
		Application.LoadLevel(Application.loadedLevel+1);
	}
	
	void showWinScreen()
	{
		// The clear screen in OnGUI opens on this flag; extra queued calls just set it again.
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

/*
 * Runs a 160-second level countdown and its GUI. Update drains the static myTimer while
 * Score.isPausee is false and splits it into minutes, seconds and hundredths for OnGUI to print.
 * An enemyLength of exactly 30 queues showWinScreen, which sets next about two seconds later. The
 * win screen then records progress keys and offers the next scene (through load) or scene 0.
 * Running out of time while Status5.died is not 12 opens the fail screen instead. Start resets the
 * static flags, because statics keep their values when a scene is reloaded.
 */
using UnityEngine;

public class TimerClass8 : MonoBehaviour
{
	
	public static bool levelRestart;
	public GameObject player;
	public static int enemyLength;
	
	/// <summary>
	/// Seconds left. The win and level_second screens set it to 1 on every GUI call, keeping it
	/// above zero so the fail branch stays closed while they show.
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
	/// <summary>
	/// This flag and clearonce let each print in OnGUI run only on its first GUI call after Start.
	/// </summary>
	bool failedonce = true;
	public static bool achieved;
	public Texture time;
	public GUISkin guiSkin;
	public Texture missioncomplete,missioncomplete1;
	public Texture levelfail1;

	public Texture levelfail;
	
	public GameObject cam;
	bool clearonce = true;


	public bool level_second;
	public Texture objective_level2,objective2;
	
	public bool next = false;
	public static bool timeAdded;
	public int i;
	public static bool MissionComplete_bool;
	public static bool GameOver_bool;
	public static bool hidethetime;
	public static bool LevelClear = true;
	public static bool Death_Ad = true;

	// Use this for initialization
	void Start ()
	{
        failedonce = true;
        hidethetime = false;
        clearonce = true;
        levelRestart = false;
		enemyLength = 0;
		next=false;
			player.SetActive (true);
        cam.SetActive (false);
        minutes = 0;
		seconds = 0;
		fraction = 0;
        // 160 seconds first shows as 02:40:00.
        myTimer = 160f;
        MissionComplete_bool = false;
		GameOver_bool = false;
        
    }
	
	
	// Update is called once per frame
	void Update ()
	{
		
		// This is an exact comparison. While the count holds at 30, showWinScreen is queued again
		// every frame, and the first to fire sets next after about 2 s.
		if (enemyLength == 30) {
			Invoke ("showWinScreen", 2);
		}
		if (Score.isPausee == false) {
			myTimer -= Time.deltaTime;	
		}
		
		isInMyTimer = true;
        // For myTimer 61.5: (int)61 / 60 = 1, 61 % 60 = 1, and (int)6150 % 100 = 50, giving
        // 01:01:50.
        minutes = (int)myTimer / 60;
        seconds = (int)myTimer % 60;		
		fraction = (int)(myTimer * 100) % 100;	
		
		
		
		// One screenshot at double resolution is written per frame while Z is held, and i numbers
		// each file.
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
	/// OnGUI can run more than once per frame, so the branches below repeat their writes on each
	/// call. Later branches draw over earlier ones.
	/// </summary>
	void OnGUI ()
	{
        if (!hidethetime)
        {
			GUI.Label(new Rect(Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /30", guiSkin.customStyles[15]);
			GUI.DrawTexture (new Rect (Screen.width * 0.02f, Screen.height * 0.03f, Screen.width * 0.25f, Screen.height * 0.12f), time);
        }
		
		if (timeAdded) {
			// The label text is fixed, and nothing in this class changes myTimer when timeAdded is
			// set.
			GUI.Label (new Rect (Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20, Screen.height * 20), "4 Seconds Added", guiSkin.customStyles [15]);
			// Queued on every call while timeAdded is set. The first hideTimeAdded clears timeAdded
			// after about 3 s.
			Invoke ("hideTimeAdded", 3);
		}
		
		// Win screen. PlayerPrefs keys are written on every GUI call while next is true.
		if (next) {
            PlayerPrefs.SetInt("Level4Completed", 1);
            PlayerPrefs.SetInt("LevelClear", 1);
            
            MissionComplete_bool = true;
            hidethetime = true;
			
			if(clearonce)
            {
                print("add here");
				clearonce = false;
            }
			myTimer = 1f;
			cam.SetActive (true);
			player.SetActive (false);
            GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height), missioncomplete);
            // The style 11 button clears Status5.died and runs load after 2 s, which moves to the
            // next build index.
            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[11]))
            {
            Status5.died=0;
				Invoke ("load", 2);
				
			}
			
			// Stores Newlevel7 as 7 before returning to scene 0, the same key that load writes.
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [9])) {
				PlayerPrefs.SetInt ("Newlevel7", 7);
				Application.LoadLevel (0);

				}
		}
		// Fail screen, opened when time is up unless Status5.died equals 12. It stops pausing and
		// hides the HUD.
		if (myTimer <= 0 && Status5.died!=12) {
            myTimer = 0f;
            PlayerPrefs.SetInt("GameOver", 1);
            
                GameOver_bool = true;
            Score.canPause = false;
            hidethetime = true;
			
			if(failedonce)
            {
                print("add here");
                failedonce = false;
            }
            
			cam.SetActive (true);
			player.SetActive (false);
			GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height), levelfail);
			// Reloads the current scene with levelRestart set. Start in the new instance clears
			// the flag.
			if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[10]))
            {
                levelRestart = true;
				Application.LoadLevel (Application.loadedLevel);

			}
            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[9]))
            {
					Application.LoadLevel (0);
				}
        }
		
		// Nothing in this class sets level_second. While it is true it shows an objective screen
		// whose style 1 button goes on through load, like the win screen does.
		if (level_second) {
			next = false;
			next = false;
			myTimer = 1f;
			
			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height *0.9f), objective_level2);
			GUI.DrawTexture (new Rect (Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective2);
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.26f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [1])) {
                Status5.died = 0;
				Invoke ("load", 2);

			}
				
				if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.26f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [9])) {
					Application.LoadLevel (0);
				}
		
		}
		if (!hidethetime) {
			// Only drawn while hidethetime is false. Both end screens set it to true.
			textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
			GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.06f, Screen.width * 2f, Screen.height * 2f), textTime, guiSkin.customStyles[15]);
		}
	}

	void hideTimeAdded ()
	{
		timeAdded = false;
	}

	void load ()
	{
        PlayerPrefs.SetInt("Newlevel7", 7);

			Load ();
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	
	void showWinScreen ()
	{
		next = true;		
	}

	/// <summary>
	/// Shows the handheld platform's large activity indicator while the next scene loads.
	/// </summary>
	void Load ()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
	}
}

/*
 * Runs a level countdown. It starts at 150 seconds, loses time on each frame that is not paused,
 * and draws the timer, a "/24" label and the end-of-level screens with Unity's immediate-mode GUI.
 * Update drains myTimer and splits it into minutes, seconds and hundredths, and OnGUI formats
 * those and picks a screen from shared flags. When the static enemyLength equals 24, showWinScreen
 * sets next about two seconds later. The win screen then saves progress keys and offers the next
 * scene or scene 0. When the timer runs out and Status5.died is not 14, the fail screen offers a
 * reload or scene 0.
 */
using UnityEngine;

public class TimerClass7 : MonoBehaviour
{
	
	public static bool levelRestart;
	public GameObject player;
	public static int enemyLength;
	
	/// <summary>
	/// Seconds left, shared as a static. The win and level_second branches set it back to 1 on
	/// every GUI call, which keeps it above zero so the fail branch cannot open over those screens.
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

	public Texture levelfail,levelfail1;
	public GameObject cam;


    public bool level_second;
    public Texture objective_level2,objective2;
    public bool next = false;
	public static bool timeAdded;
	public int i;
	public static bool MissionComplete_bool;
	public static bool GameOver_bool;
	public static bool hidethetime;
    /// <summary>
    /// These two flags make each print call in OnGUI run once per start of this component instead
    /// of on every GUI call. Start sets both back to true.
    /// </summary>
    bool failedonce = true;
    bool clearonce = true;
    public static bool LevelClear = true;
    public static bool Death_Ad = true;
    // Use this for initialization
    void Start ()
	{
        hidethetime = false;
        failedonce = true;
        clearonce = true;
        levelRestart = false;
		enemyLength = 0;
		next=false;
			player.SetActive (true);
        cam.SetActive (false);
        minutes = 0;
		seconds = 0;
		fraction = 0;
        // 150 seconds shows as 02:30:00 on the first GUI pass.
        myTimer = 150f;
		MissionComplete_bool = false;
		GameOver_bool = false;
         
    }
	
	
	// Update is called once per frame
	void Update ()
	{
		
		
		
		// The test is for equality. While the count stays at 24, a new showWinScreen is queued
		// every frame, and the first one to run sets next after about 2 s.
		if (enemyLength == 24) {
			Invoke ("showWinScreen", 2);
		}
		if (Score.isPausee == false) {
			myTimer -= Time.deltaTime;	
		}
		
		isInMyTimer = true;
        // The cast applies before the division. For example, myTimer 125.37 gives 125 / 60 = 2
        // minutes, 125 % 60 = 5 seconds and (int)12537 % 100 = 37, shown as 02:05:37.
        minutes = (int)myTimer / 60;
        seconds = (int)myTimer % 60;		
		fraction = (int)(myTimer * 100) % 100;	
		
		// GetKey is true on every frame the key is held, so each held frame saves one more
		// screenshot at twice the screen size, numbered by i.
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
	/// Unity can call this several times per frame, so each branch repeats its PlayerPrefs writes
	/// and state changes on every call. Branches draw in order (win, fail, level_second, then the
	/// timer text), so later screens paint over earlier ones.
	/// </summary>
	void OnGUI ()
	{
        if (!hidethetime)
        {
			GUI.Label(new Rect(Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "   /24", guiSkin.customStyles[15]);
			GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.03f, Screen.width * 0.25f, Screen.height * 0.12f), time);
        }
		
		if (timeAdded) {
			GUI.Label (new Rect (Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20, Screen.height * 20), " 2 Seconds Added", guiSkin.customStyles [15]);
			// This is queued on every GUI call while timeAdded is set. The first hideTimeAdded to
			// run clears timeAdded, which hides the notice about 3 s after it appears.
			Invoke ("hideTimeAdded", 3);
		}
		if (next) {
			myTimer = 1f;
            PlayerPrefs.SetInt("Level5Completed", 1);
            PlayerPrefs.SetInt("LevelClear", 1);

            MissionComplete_bool = true;
            hidethetime = true;
			
			if(clearonce)
            {
                print("add here");
                clearonce = false;
            }
            cam.SetActive (true);
			player.SetActive (false);
			GUI.DrawTexture (new Rect (Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height), missioncomplete);
            // The style 11 button resets the shared Status5.died, then load runs about 2 s later.
            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[11]))
            {
                Status5.died = 0;
				Invoke ("load", 2);

			}
			
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [9])) {
				PlayerPrefs.SetInt ("LevelSel6", 6);
				Application.LoadLevel (0);

			}
		}

		// Fail screen. It also disables pausing through Score.canPause and hides the HUD through
		// hidethetime.
		if (myTimer <= 0 && Status5.died!=14) {

            myTimer = 0f;
            GameOver_bool = true;
            hidethetime = true;
            PlayerPrefs.SetInt("GameOver", 1);
            Score.canPause = false;
			cam.SetActive (true);
			
			if(failedonce)
            {
                print("add here");
				failedonce =  false;
            }
            player.SetActive (false);
            GUI.DrawTexture (new Rect (Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height), levelfail);
            GUI.DrawTexture (new Rect (Screen.width * 0.34f, Screen.height * 0.37f, Screen.width * 0.3f, Screen.height * 0.1f), levelfail1);
            // The reloaded scene's Start sets levelRestart back to false.
            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[10]))
            {
                levelRestart = true;
                Application.LoadLevel(Application.loadedLevel);
            }
            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[9]))
            {
                Application.LoadLevel(0);
            }


        }
		// Nothing in this class sets level_second. While it is true it clears next and holds the
		// timer at 1, so neither the win nor the fail screen draws.
		if (level_second) {
			next = false;
			next = false;
			myTimer = 1f;
			GUI.DrawTexture (new Rect (Screen.width * 0.34f, Screen.height * 0.1f, Screen.width * 0.4f, Screen.height * 0.8f), levelfail);
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.3f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [10])) {
				levelRestart = true;
				Application.LoadLevel (Application.loadedLevel);

			}
            

                if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.3f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[9]))
                {
                    Application.LoadLevel(0);
                }
			

		}
		
		if (!hidethetime) {
			textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
			GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.06f, Screen.width * 2f, Screen.height * 2f), textTime, guiSkin.customStyles[15]);
		}
	}

	void hideTimeAdded ()
	{
		timeAdded = false;
	}

	/// <summary>
	/// Saves the level selection key, starts the activity indicator, then loads the build index
	/// after the current one.
	/// </summary>
	void load ()
	{
        PlayerPrefs.SetInt("LevelSel6", 6);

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
		Handheld.StartActivityIndicator ();
	}
}

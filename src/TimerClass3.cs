/*
 * Runs a level countdown that starts at 110 seconds, ticks down each frame unless Score.isPausee
 * is set, and shows it as minutes:seconds:hundredths. Once the static enemyLength reaches 6,
 * showWinScreen sets next two seconds later, and OnGUI then draws the mission-complete screen with
 * buttons to load the next scene or scene 0. When the timer runs out while Status5.died is not 6,
 * OnGUI draws the fail screen with restart and menu buttons instead.
 */
using UnityEngine;

public class TimerClass3 : MonoBehaviour
{

	public static bool levelRestart;
	public GameObject player;
	public static int enemyLength;
	
	public static float myTimer;
	public Texture timerframe;
	public bool isGameOver;
	
	public string textTime;
	private int minutes, seconds, fraction;
	private bool isInMyTimer;
	public bool indication;
	public bool startnow;
	public static int died;
	public static bool achieved ;
	public Texture time;
	public GUISkin guiSkin;
	public Texture  missioncomplete;
	public Texture  missioncomplete1;
	public Texture  levelfail;
	public Texture  levelfail1;
	public GameObject cam;
	public bool level_second=false;
	public Texture  objective_level2;
	public Texture objective2;
	public bool next=false;
	public static bool timeAdded;

	public static bool LevelClear=true;
	public static bool Death_Ad=true;
	private bool failedonce=true;
	private bool clearonce=true;
	public static bool MissionComplete_bool;
	public static bool GameOver_bool;
	public int i;
	public static bool hidethetime;

	// Use this for initialization
	void Start ()
	{		failedonce=true;
		clearonce = true;
		levelRestart=false;
		hidethetime =false;
		enemyLength =0;
		next = false;

		player.SetActive(true);
		cam.SetActive(false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		// Statics keep their values across Application.LoadLevel, so Start resets them along with
		// the countdown on every scene load.
		myTimer = 110f;
		MissionComplete_bool = false; 
		GameOver_bool = false;
	}
	
	// Update is called once per frame
	void Update ()
	{ 
		// While enemyLength stays at 6, another showWinScreen call is scheduled every frame, each
		// running two seconds later.
		if (enemyLength ==6) {
			Invoke("showWinScreen",2f);
		}
		if (!Score.isPausee) {
			myTimer -= Time.deltaTime;
		}
			isInMyTimer = true;
		
			// The cast binds before the division, so myTimer 75.437 gives minutes 75/60 = 1,
			// seconds 75%60 = 15 and fraction 7543%100 = 43.
			minutes = (int)myTimer / 60;
			seconds = (int)myTimer % 60;
			fraction = (int)(myTimer * 100) % 100;
		
		if (Input.GetKey (KeyCode.Z))
		{
			// GetKey is true on every frame the key is held, so holding Z writes one
			// double-resolution screenshot per frame, with i keeping the file names apart.
			Application.CaptureScreenshot("ScreenShot" + i + ".png", 2);
			i++;
		}
	}
	void dead()
	{
	
	}

	void delay()
	{
		achieved =true;
	}
	
	void timestart()
	{
		indication=false;
		startnow =true;
	}

	void OnGUI()
	{
	
		if (!hidethetime) {
			GUI.DrawTexture (new Rect (Screen.width * 0.02f, Screen.height * 0.034f, Screen.width * 0.25f, Screen.height * 0.12f), time);
		}

		if (next == true) {
			PlayerPrefs.SetInt("LevelClear",1);
			MissionComplete_bool= true; 
				hidethetime = true;
				if(clearonce==true )
		{

			print("add here");
			clearonce=false;
		}
				// Pinning the timer at 1 keeps the time-up branch below from also firing while the
				// win screen is shown.
				myTimer=1;

				cam.SetActive (true);
				player.SetActive (false);
				GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width , Screen.height ), missioncomplete);
			
			if( GUI.Button (new Rect(Screen.width *0.39f,Screen.height*0.3f,Screen.width *0.25f,Screen.height *0.15f),string.Empty,guiSkin.customStyles [11] ) )
			{
				Status5.died=0;
				// The scene change happens two seconds later in load, which first starts the
				// activity indicator.
				Invoke("load" , 2f);
			}
			if( GUI.Button (new Rect(Screen.width *0.39f,Screen.height*0.55f,Screen.width *0.25f,Screen.height *0.15f),string.Empty,guiSkin.customStyles [9] ) )
			{
				PlayerPrefs.SetInt("LevelSel2",2);
				Application.LoadLevel(0);
			}

			
		}

		// Time running out has no effect while Status5.died equals 6.
		if (myTimer <= 0f && Status5.died!=6 ) {
			myTimer=0;
	
				GameOver_bool= true;
				Score.canPause=false;

			PlayerPrefs.SetInt("GameOver",1);
				cam.SetActive (true);
				hidethetime =true;

				if(failedonce==true )
				{
					
					print("add here");
					failedonce=false;
				}

			player.SetActive (false);
			
			GUI.DrawTexture (new Rect (Screen.width*0,Screen.height *0,Screen.width ,Screen.height ),levelfail);
			
			if(GUI.Button (new Rect(Screen.width *0.39f,Screen.height*0.3f,Screen.width *0.25f,Screen.height *0.15f),string.Empty,guiSkin.customStyles [10] ) )
			{
				levelRestart=true;
				// Reloading the current scene runs Start again, which clears levelRestart back to
				// false.
				Application.LoadLevel(Application.loadedLevel );
			}
			if( GUI.Button (new Rect(Screen.width *0.39f,Screen.height*0.55f,Screen.width *0.25f,Screen.height *0.15f),string.Empty,guiSkin.customStyles [9] ) )
			{
				Application.LoadLevel(0);
			}
		}
		
		if (!hidethetime) {
			textTime = string.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
			GUI.Label (new Rect (Screen.width * 0.1f, Screen.height * 0.06f, Screen.width * 2, Screen.height * 2), textTime, guiSkin.customStyles [15]);
		}
	}
	
	void hideTimeAdded()
	{
		timeAdded=false;
	}
	
	void load(){
		PlayerPrefs.SetInt("LevelSel2",2);
		Load();
		// The next scene is chosen by build index, one after the current scene.
		Application.LoadLevel(Application.loadedLevel+1);
			}

	void showWinScreen(){
		next = true;
	}

	void Load(){
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		
	}

}

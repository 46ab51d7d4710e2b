/*
 * Manages a timed level whose goal is to bring the shared counter enemyLength to 22 before 110
 * seconds run out. Update lowers myTimer while Score.isPausee is false and turns it into minutes,
 * seconds and hundredths for the HUD. When the count hits 22, showWinScreen sets next two seconds
 * later, and OnGUI switches to the win screen, saves progress and Newlevel11 to PlayerPrefs and
 * offers next-level and menu buttons. A timer at or below zero brings up the fail screen instead.
 * Because the statics persist across scene loads, Start resets them for every run.
 */
using UnityEngine;


using UnityEngine.UI;





public class newtimerlevel10 : MonoBehaviour {



	/// <summary>
	/// True only between the retry button's reload and the reloaded instance's Start.
	/// </summary>
	public static bool levelRestart;

	

	public GameObject player;



	/// <summary>
	/// Kill count, raised by other scripts; 22 triggers the win.
	/// </summary>
	public static int enemyLength;



	public static bool LevelClear =  true;



	public static bool Death_Ad=  true;

	

	/// <summary>
	/// Shared countdown in seconds; the end screens overwrite it in OnGUI.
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
	/// Paired with clearonce so each end screen's print happens only once.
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

		// Reset here because static fields survive reloading the scene.
		failedonce = true;

		hidethetime= false;

		clearonce = true;

		levelRestart = false;

		enemyLength = 0;

		next = false;

		// Play view active and end-screen camera inactive until a result is reached.
		player.SetActive (true);

		cam.SetActive (false);

		minutes = 0;

		seconds = 0;

		fraction = 0;

		// 110 seconds, displayed as 01:50:00.
		myTimer = 110;

		MissionComplete_bool = false;

		GameOver_bool = false;

	}

	

	// Update is called once per frame

	void Update () {

		// This schedules showWinScreen on each frame the count equals 22. Since showWinScreen only
		// sets next, the extra calls change nothing.
		if (enemyLength == 22) {

			Invoke("showWinScreen",2f);

		}



		if (Score.isPausee == false) {

			// The countdown pauses whenever Score.isPausee is true.
			myTimer -= Time.deltaTime;

		}

		isInMyTimer = true;

		// Cast first, then integer division: 110 gives minutes 1 and seconds 50, and 64.08 gives
		// 01:04:08.
		minutes = (int)myTimer/60;

		seconds = (int)myTimer%60;

		fraction = (int)(myTimer * 100) % 100;



		// One screenshot per frame while Z is held, at twice screen size, with i appended to the
		// file name.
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



		// HUD frame and the /22 target, shown until an end screen sets hidethetime.
		if (hidethetime == false) {

						GUI.Label (new Rect (Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /22", guiSkin.customStyles [15]);





						GUI.DrawTexture (new Rect (Screen.width * 0.02f, Screen.height * 0.03f, Screen.width * 0.25f, Screen.height * 0.12f), time);



				}

		

		if (timeAdded == true) {

			GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20f, Screen.height * 20f),"4 Seconds Added",guiSkin.customStyles[15]);

			// Queued on every OnGUI pass while timeAdded is set. The first call clears it after three
			// seconds.
			Invoke("hideTimeAdded",3f);

			}



		// Win screen, repeated on every OnGUI pass while next stays true.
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

			// Kept at 1 so the myTimer<=0 test below never fires while the win screen is up.
			myTimer = 1f;

			cam.SetActive(true);

			player.SetActive (false);



			GUI.DrawTexture(new Rect(Screen.width * 0f , Screen.height *0f,Screen.width,Screen.height ),missioncomplete);



			// Next-level button: clears Status5.died and schedules load two seconds later.
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [11])) {

				Status5.died = 0;

				Invoke("load",2f);



			}

			// Menu button: saves Newlevel11, as load does, then loads build index 0.
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [9])) {

				PlayerPrefs.SetInt("Newlevel11",11);

				Application.LoadLevel(0);

				}





			}



		// Fail screen when time is up, unless Status5.died equals 12. It blocks pausing and hides
		// the HUD timer via hidethetime.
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



			// Retry: levelRestart is raised, then the same scene is reloaded.
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [10])) {

				levelRestart = true;

				Application.LoadLevel(Application.loadedLevel);

			}

			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [9])) {

				Application.LoadLevel(0);

				

			}

		}





		// Objective panel, enabled from the inspector via level_second; it clears next and freezes
		// the timer at 1.
		if (level_second == true) {



			next=false;

			next=false;

			myTimer = 1f;

			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f),objective_level2);

			GUI.DrawTexture (new Rect (Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f),objective2);

			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.26f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [1])) {

				Status5.died = 0;

				Invoke("load",2f);

				

			}

			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.26f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [9])) {

				Application.LoadLevel(0);

			}

		}

		if (hidethetime == false) {

			// Formatted as mm:ss:hundredths with two digits each.
			textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds,fraction);

			GUI.Label (new Rect(Screen.width*0.1f,Screen.height*0.06f,Screen.width*2f,Screen.height*2f),textTime,guiSkin.customStyles[15]);

		}

				

		}

	void hideTimeAdded()

	{

		timeAdded = false;

		}



	/// <summary>
	/// Writes the unlock key, starts the activity indicator, then loads the scene after this one.
	/// </summary>
	void load()

	{

		PlayerPrefs.SetInt ("Newlevel11", 11);

		Load ();

		Application.LoadLevel (Application.loadedLevel + 1);

		}



	void showWinScreen ()

	{

		next = true;

		}



	/// <summary>
	/// Large loading spinner on handheld devices.
	/// </summary>
	void Load ()

	{

		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);

		Handheld.StartActivityIndicator();

		}

}

/*
 * Runs one timed level: the player must bring the shared counter enemyLength to 50 before a
 * 160-second countdown reaches zero. Update counts myTimer down while Score.isPausee is false and
 * splits it into minutes, seconds and hundredths. OnGUI draws the HUD and, depending on flags, the
 * win screen, the fail screen or the level_second objective panel. Reaching 50 schedules
 * showWinScreen, which sets next; OnGUI then saves progress to PlayerPrefs, swaps the player for
 * cam and offers next-level or menu buttons. The static fields are shared with other scripts, so
 * Start must reset them on every scene load.
 */
using UnityEngine;


using UnityEngine.UI;





public class newlevel11 : MonoBehaviour {

	/// <summary>
	/// Set just before the fail screen reloads this scene; Start clears it again on the new
	/// instance.
	/// </summary>
	public static bool levelRestart;

	public GameObject player;

	/// <summary>
	/// Counter raised by other scripts; being static, it keeps its value across scene loads until
	/// Start zeroes it.
	/// </summary>
	public static int enemyLength;

	public static bool LevelClear =  true;

	public static bool Death_Ad=  true;

	/// <summary>
	/// Seconds left, counted down in Update; public and static, so other scripts can read or change
	/// it.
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
	/// Together with clearonce, limits the print in each end screen to the first OnGUI pass that
	/// draws it.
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

		// Statics outlive scene loads, so without these resets a restart would inherit the last
		// run's counter, flags and timer.
		failedonce = true;

		hidethetime= false;

		clearonce = true;

		levelRestart = false;

		enemyLength = 0;

		next = false;

		// Gameplay view is on and the end-screen cam off until a win or a fail swaps them.
		player.SetActive (true);

		cam.SetActive (false);

		minutes = 0;

		seconds = 0;

		fraction = 0;

		// Countdown length in seconds: 160 shows as 02:40:00.
		myTimer = 160;

		MissionComplete_bool = false;

		GameOver_bool = false;

	}

	

	// Update is called once per frame

	void Update () {

		// A new showWinScreen is scheduled on every frame the count stays at 50. Each one only sets
		// next, so the win screen opens about two seconds after the 50th kill.
		if (enemyLength == 50) {

			Invoke("showWinScreen",2f);

		}

		

		if (Score.isPausee == false) {

			// Time only runs while not paused; the win screen and objective panel pin it back to 1
			// in OnGUI.
			myTimer -= Time.deltaTime;

		}

		isInMyTimer = true;

		// The cast happens before the division, so 75.37 gives minutes 1, seconds 15 and fraction
		// 37, drawn as 01:15:37.
		minutes = (int)myTimer/60;

		seconds = (int)myTimer%60;

		fraction = (int)(myTimer * 100) % 100;

		

		// GetKey is true on every frame the key is held, so holding Z writes one screenshot per
		// frame at twice screen resolution, numbered by i.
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



		// HUD frame and the /50 target; screen-relative rects keep them in place at any
		// resolution.
		if (hidethetime == false) {

						GUI.Label (new Rect (Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /50", guiSkin.customStyles [15]);





						GUI.DrawTexture (new Rect (Screen.width * 0.02f, Screen.height * 0.03f, Screen.width * 0.25f, Screen.height * 0.12f), time);



				}

		

		if (timeAdded == true) {

			GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20f, Screen.height * 20f),"4 Seconds Added",guiSkin.customStyles[15]);

			// OnGUI runs several times per frame, so many hideTimeAdded calls get queued. The first
			// one clears timeAdded three seconds later.
			Invoke("hideTimeAdded",3f);

			}



		// Win screen, redrawn on every OnGUI pass while next is true.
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

			// Held at 1 on each pass so the fail check below, myTimer<=0, stays false while Update
			// keeps subtracting frame time.
			myTimer = 1f;

			cam.SetActive(true);

			player.SetActive (false);



			GUI.DrawTexture(new Rect(Screen.width * 0f , Screen.height *0f,Screen.width,Screen.height ),missioncomplete);



			// Next-level button: resets Status5.died and calls load two seconds later.
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [11])) {

				Status5.died = 0;

				Invoke("load",2f);



			}

			// Menu button: records Newlevel12 in PlayerPrefs, as load does, before loading build
			// index 0.
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [9])) {

				PlayerPrefs.SetInt("Newlevel12",12);

				Application.LoadLevel(0);

			}





		}



		// Fail screen once time runs out, skipped while Status5.died is 12. Setting hidethetime
		// here also keeps the time label at the end of OnGUI from drawing.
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



			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [10])) {

				// Flag is set before reloading the current scene; the new instance's Start clears
				// it.
				levelRestart = true;

				Application.LoadLevel(Application.loadedLevel);

				}

			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [9])) {

				Application.LoadLevel(0);

				

			}

		}





		// Objective panel, driven by the inspector field level_second; while shown it cancels the
		// win screen and holds the timer at 1.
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

			// Each part is zero-padded to two digits, e.g. 02:40:00 at the start.
			textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds,fraction);

			GUI.Label (new Rect(Screen.width*0.1f,Screen.height*0.06f,Screen.width*2f,Screen.height*2f),textTime,guiSkin.customStyles[15]);

			}

				

		}

	void hideTimeAdded()

	{

		timeAdded = false;

		}



	/// <summary>
	/// Records the unlock, shows the activity indicator, then loads the next scene in build order.
	/// </summary>
	void load()

	{

		PlayerPrefs.SetInt ("Newlevel12", 12);

		Load ();

		Application.LoadLevel (Application.loadedLevel + 1);

		}



	void showWinScreen ()

	{

		next = true;

		}



	/// <summary>
	/// Large spinner on handheld devices while the next scene loads.
	/// </summary>
	void Load ()

	{

		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);

		Handheld.StartActivityIndicator();

		}

}

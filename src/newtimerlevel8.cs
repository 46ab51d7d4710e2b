/*
 * Runs a 160-second level countdown and draws its IMGUI clock, win screen and fail screen. Update
 * lowers the static myTimer unless Score.isPausee is set, splits it into clock parts, and
 * schedules showWinScreen once enemyLength equals 40. OnGUI shows the win screen while next is
 * set, the fail screen when time runs out unless Status5.died is 12, and an objective panel while
 * level_second is set. Start resets the statics, which would otherwise keep their values across
 * scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class newtimerlevel8 : MonoBehaviour {

	public static bool levelRestart = false; 
	public GameObject player;
	/// <summary>
	/// Update compares this with 40, and Start sets it back to zero because a static keeps its
	/// value when the scene reloads.
	/// </summary>
	public static  int enemyLength = 0;
	/// <summary>
	/// Holds the seconds left. Start sets it to 160, and the win and objective screens pin it at 1.
	/// </summary>
	public static float myTimer = 0;
	public Texture timerframe;

	public bool isGameOver = false;
	public string textTime;
	private int minutes, seconds,fraction;
	private bool isInMyTimer = false;
	public  bool indication = false;
	public bool startnow = false;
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
	public bool next = false;
	public static bool timeAdded;
	public int i;

	public static bool MissionComplete_bool = false;
	public static bool GameOver_bool = false;
	public static bool hidethetime = false;
	private bool failedonce = true;
	private bool clearonce = true;
	void Start () {
		
		failedonce = true;
		hidethetime = false;
		clearonce = true;
		levelRestart = false;
		enemyLength = 0;
		next =false;
	
		player.SetActive(true);
		cam.SetActive (false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		myTimer = 160.0f;
		
		
		
		MissionComplete_bool = false;
		GameOver_bool = false;
	}

			void Update () {
				// This runs every frame while the count stays at 40, so showWinScreen is scheduled
				// repeatedly. Each call only sets next again.
				if (enemyLength == 40) {
						Invoke ("showWinScreen", 2f);
				}

				// Pausing freezes only the countdown; the clock parts below are still recomputed
				// every frame.
				if (!Score.isPausee) {
						myTimer -= Time.deltaTime;
				}
				isInMyTimer = true;
				// The cast binds before the division, so these use whole seconds. For example,
				// myTimer 75.37 becomes 75, giving minutes 1 and seconds 15, while fraction takes
				// (int)7537 % 100 = 37, so the clock shows 01:15:37.
				minutes = ((int)myTimer / 60);
				seconds = ((int)myTimer % 60);
				fraction = ((int)(myTimer * 100)) % 100;
		
		#region[screen shot] 
			if(Input.GetKey(KeyCode.Z))
			{
			
				// GetKey stays true while Z is held, so one file is written per frame. The
				// superSize of 2 doubles the resolution, and i keeps the file names distinct.
				Application.CaptureScreenshot("ScreenShot"+i+".png",2);
			i++;
			}
		
			#endregion



		
	}
	
	public static bool LevelClear = true;
	public static bool Death_Ad = true;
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

	/// <summary>
	/// Unity can call this several times per frame, so each branch below redraws and repeats its
	/// side effects on every pass. Later draws land on top of earlier ones.
	/// </summary>
	void OnGUI()
	{




		
		if(!hidethetime){
			#region[frame of timer rendered]
			GUI.Label(new Rect(Screen.width * 0.9f,Screen.height * 0.17f,Screen.width * 0.081f,Screen.height * 0.081f),"   /40",guiSkin.customStyles[15]);
			
			#endregion
			
			#region[timer frame]
			GUI.DrawTexture(new Rect(Screen.width * 0.02f,Screen.height * 0.03f,Screen.width * 0.25f,Screen.height * 0.12f),time);
			#endregion
		}
		if(timeAdded)
		{
			GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20.0f, Screen.height * 20.0f), "4 Seconds Added", guiSkin.customStyles[15]);
			// hideTimeAdded clears timeAdded after three seconds, hiding the message.
			Invoke("hideTimeAdded",3);
		}
		#region[if next button pressed]
		// Each pass writes the PlayerPrefs keys again and pins myTimer at 1, which keeps the fail
		// branch below from firing behind the win screen.
		if (next) {
			PlayerPrefs.SetInt("Level4Completed",1);
			PlayerPrefs.SetInt("LevelClear",1);
			MissionComplete_bool = true;
			hidethetime = true;
			if(clearonce)
			{
				clearonce = false;
			}
			
			
			myTimer = 1f;
			cam.SetActive (true);
			player.SetActive (false);




			
			
			GUI.DrawTexture (new Rect (Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height), missioncomplete);
			// The continue button resets Status5.died and calls load two seconds later, which
			// moves to the next scene.
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[11])) {
				Status5.died = 0;
				Invoke("load",2);
				
			}
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[9])) {
				
				
				PlayerPrefs.SetInt("Newlevel9",9);	
				Application.LoadLevel (0);
			}
		}
		#endregion
		
		#region[game over]
		// Running out of time fails the level unless Status5.died is 12. Clamping to zero on every
		// pass undoes Update's further subtraction.
		if (myTimer <= 0 && Status5.died !=12) {
			myTimer = 0f;
			PlayerPrefs.SetInt("GameOver",1);
			GameOver_bool = true;
			Score.canPause = false;
			hidethetime = true;
			
			if(failedonce)
			{
				
				print ("add here");
				
				failedonce = false;
				
			}
			cam.SetActive (true);
			player.SetActive (false);
			GUI.DrawTexture (new Rect (Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height), levelfail);
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[10])) {
				
				levelRestart = true;
				Application.LoadLevel (Application.loadedLevel);
				
			}
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[9])) {
				Application.LoadLevel (0);
				
			}			
			
		}
		#endregion
		#region[2nd level]
		// While this inspector flag is set, clearing next skips the win screen on later passes
		// unless showWinScreen sets it again. Pinning myTimer at 1 keeps the fail screen away.
		if (level_second) {
			next = false;
			next = false;
			myTimer = 1f;
			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective_level2);
			GUI.DrawTexture (new Rect (Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.30f, Screen.height * 0.04f), objective2);
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.260f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[1])) {
				Status5.died = 0;
				
				Invoke("load",2);
				
			}
			
			
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.260f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[9])) {
				Application.LoadLevel (0);
			}
		}
		#endregion
		
		#region[timer GUI]
		if(!hidethetime)
		{
			// Pads each part to two digits; for example, minutes 0, seconds 5 and fraction 7 print
			// as 00:05:07.
			textTime = string.Format("{0:00}:{1:00}:{2:00}" , minutes , seconds , fraction) ;
			GUI.Label(new Rect(Screen.width * 0.1f,Screen.height * 0.06f,Screen.width * 2f,Screen.height * 2f),textTime,guiSkin.customStyles[15]);		
		}
		#endregion
	}
	void hideTimeAdded(){
		timeAdded = false;
	}

	/// <summary>
	/// Runs two seconds after a continue press. It saves Newlevel9, starts the loading indicator,
	/// then loads the next scene in build order.
	/// </summary>
	void load()
	{
				
				PlayerPrefs.SetInt("Newlevel9",9);
				Load();
				Application.LoadLevel (Application.loadedLevel + 1);
		}
	void showWinScreen()
	{
		next = true;
		
	}
		
	/// <summary>
	/// Differs from load only by case; it starts the handheld activity indicator in its large
	/// Android style.
	/// </summary>
	void Load()
	{
		
		
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large); 
		Handheld.StartActivityIndicator();
	}
}

/*
 * Runs one level's countdown, its on-screen HUD and its end screens. Start resets the shared
 * static state and sets a 170-second clock. Update counts the clock down while the game is not
 * paused and splits it into minutes, seconds and hundredths for OnGUI to draw. OnGUI then shows
 * the win screen once next is set, the fail screen once the clock reaches zero, or an objective
 * panel when level_second is set. Score reads and writes the static fields myTimer, hidethetime
 * and levelRestart to pause, hide and restart this level.
 */
using UnityEngine;

public class Newtimer7 : MonoBehaviour
{
	   
   public static bool LevelClear=true;
   public static bool Death_Ad=true;
   /// <summary>
   /// One-shot guards so each end-screen print runs once per scene load; Start sets both back to
   /// true.
   /// </summary>
   private bool failedonce=true;
   private bool clearonce=true;
   public static bool levelRestart=false;
    public GameObject player;
	/// <summary>
	/// Compared against 36 in Update; Start sets it back to 0 because a static keeps its value
	/// across scene loads.
	/// </summary>
	public static int enemyLength=0;	
	/// <summary>
	/// Seconds left on the level clock. It is static so Score can see it reach zero, and Start
	/// resets it to 170 on each load.
	/// </summary>
	public static float myTimer=170.0f;
	public Texture timerframe;
	public bool isGameOver= false;
	public string textTime;
	private int minutes;
	private int seconds;
	private int fraction;
	private bool isInMyTimer = false;
	public bool indication=false;
	public bool startnow=false;
	public static int died;
	public static bool achieved=false;
	public Texture time;
	public GUISkin guiSkin;
	public Texture missioncomplete;
	public Texture missioncomplete1;
	public Texture levelfail;
	public Texture levelfail1;
	public GameObject cam;		
	public bool level_second=false;
	public Texture objective_level2;
	public Texture objective2;
	public bool next=false;
	public static bool timeAdded=false;
	/// <summary>
	/// Suffix for screenshot file names, giving ScreenShot0.png, ScreenShot1.png and so on.
	/// </summary>
	public int i;

	public static bool MissionComplete_bool = false;	//variable to check whether the level cleared or not.
	public static bool GameOver_bool = false;	//variable to check whether the level failed or not.
public static bool hidethetime=false;
	void Start()  
	{ 	 

       failedonce=true;
		hidethetime=false;
       clearonce=true;
       levelRestart=false;
		enemyLength=0;
		next=false;
		// Gameplay starts with the player active and the camera off; both end screens swap them.
		player.SetActive(true);
		cam.SetActive(false);
		minutes=0;
		seconds=0;
		fraction=0;
		myTimer=170.0f;//Extra time added
		MissionComplete_bool=false;
		GameOver_bool=false;
	}


	void Update()  
	{  
	
		// After 36 kills, showWinScreen sets next two seconds later, and next opens the level
		// complete screen in OnGUI.
		if(enemyLength==36)
		{
			Invoke("showWinScreen",2.0f);
		}
		
		
		// The clock only runs while Score.isPausee is false, so the pause menu freezes it.
		if(Score.isPausee==false)
		{
			myTimer-= Time.deltaTime;
		}

		isInMyTimer = true;

		// For example, myTimer = 125.37 gives 125 / 60 = 2 minutes, 125 % 60 = 5 seconds, and
		// 12537 % 100 = 37 hundredths, which is drawn as 02:05:37.
		minutes = ((int)myTimer / 60);
		seconds = ((int)myTimer % 60);
		fraction = ((int)(myTimer * 100) % 100);

			
		// GetKey is true on every frame the key is held, so holding Z writes one twice-size
		// screenshot per frame.
		if (Input.GetKey (KeyCode.Z)) 
		{
			Application.CaptureScreenshot("ScreenShot"+i+".png",2);		//press 'z and get automated shots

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
		indication=false;
		startnow=true;
	}


	void OnGUI () 
	{
	
	if(hidethetime==false)
	{
			// Sits just right of the kills number that Score draws at the same height, so the two
			// read as a count out of 36.
			GUI.Label(new Rect(Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /36", guiSkin.customStyles [15]);
		
			GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.03f, Screen.width * 0.25f, Screen.height * 0.12f), time);
    }	
		
		// The notice stays up until hideTimeAdded clears timeAdded three seconds later.
		if(timeAdded==true)
		{
			GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20.0f, Screen.height * 20.0f), "4 Seconds Added", guiSkin.customStyles [15]);
			Invoke("hideTimeAdded",3.0f);
		}

		#region level complete
		if(next==true)
		{

			// These keys are written on every GUI pass while the win screen is up.
			PlayerPrefs.SetInt ("Level4Completed",1);


			PlayerPrefs.SetInt("LevelClear",1);
		
			MissionComplete_bool=true;
			hidethetime=true;

			if(clearonce)
			{
				print ("unity adds here");
				clearonce=false;
			}

			// OnGUI sets the clock back to 1 every frame, so Update's countdown never reaches zero
			// and neither the fail screen nor Score's time-out save can start.
			myTimer=1.0f;
			cam.SetActive(true);
			player.SetActive(false);
			
			GUI.DrawTexture(new Rect(Screen.width * 0.0f, Screen.height * 0.0f, Screen.width, Screen.height), missioncomplete);
		
			// Next button: clears Status5.died, then calls load two seconds later to open the next
			// scene in build order.
			if (GUI.Button(new Rect(Screen.width*0.39f, Screen.height*0.30f, Screen.width*0.25f, Screen.height*0.15f), string.Empty, guiSkin.customStyles[11]))
			{
				Status5.died=0;
				Invoke("load",2.0f);
			}
			// Menu button: stores Newlevel8 and returns to scene 0.
			if (GUI.Button(new Rect(Screen.width*0.39f, Screen.height*0.55f, Screen.width*0.25f, Screen.height*0.15f), string.Empty, guiSkin.customStyles[9]))
			{
				PlayerPrefs.SetInt("Newlevel8",8);
				Application.LoadLevel(0);
			}
		}
		#endregion

		if(myTimer<=0.0f && Status5.died!=12)//if Zombies reaches 12 then its handled in sniper class
		{
			// Holds the clock at zero every frame while the fail screen is up, so Score keeps
			// seeing the time-out.
			myTimer=0f;
			PlayerPrefs.SetInt("GameOver",1);
			GameOver_bool=true;
			// Score reads canPause, and this hides its pause button so the pause menu cannot open
			// over the fail screen.
			Score.canPause=false;

			hidethetime=true;
			
			if(failedonce)
			{
				print ("add here");
				failedonce=false;
			}
		
			cam.SetActive(true);
			player.SetActive(false);
	
			GUI.DrawTexture(new Rect(Screen.width * 0.0f, Screen.height * 0.0f, Screen.width, Screen.height), levelfail);
		
			// Retry raises levelRestart for Score.Update and reloads this scene; Start in the
			// reloaded scene clears the flag again.
			if (GUI.Button(new Rect(Screen.width*0.39f, Screen.height*0.3f, Screen.width*0.25f, Screen.height*0.15f), string.Empty, guiSkin.customStyles[10]))
			{
				levelRestart=true;
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(Screen.width*0.39f, Screen.height*0.55f, Screen.width*0.25f, Screen.height*0.15f), string.Empty, guiSkin.customStyles[9]))
			{
				Application.LoadLevel(0);
			}

	

		}

	
		// Clearing next keeps the win screen from drawing on later passes, and pinning the clock
		// at 1 keeps the fail screen away while the objective panel is shown.
		if(level_second==true)
		{
			next=false;
			next=false;
			myTimer=1f;
			GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective_level2);
			GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective2);
			
			
			
			if (GUI.Button(new Rect(Screen.width*0.39f, Screen.height*0.30f, Screen.width*0.26f, Screen.height*0.15f), string.Empty, guiSkin.customStyles[1]))
			{
				Status5.died=0;
				Invoke("load",2.0f);
			}
			if (GUI.Button(new Rect(Screen.width*0.39f, Screen.height*0.55f, Screen.width*0.26f, Screen.height*0.15f), string.Empty, guiSkin.customStyles[9]))
			{
				Application.LoadLevel(0);
			}
			
		}
		
		//for showing time in the Game on Screen
		if(hidethetime==false)
		{
			// The 00 format pads each part to two digits, so 3 seconds shows as 03.
			textTime = string.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
			
			GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.06f, Screen.width * 2.0f, Screen.height * 2.0f), textTime, guiSkin.customStyles [15]);
			
	}

	

  }//OnGui()




	void hideTimeAdded()
	{
		timeAdded=false;
	}

	
	/// <summary>
	/// Stores the Newlevel8 key, starts the handheld loading spinner, and loads the scene one build
	/// index after the current one.
	/// </summary>
	void load()
	{
		PlayerPrefs.SetInt ("Newlevel8",8);
		Load();
		Application.LoadLevel (Application.loadedLevel + 1);
	}



	void showWinScreen()
	{
		next=true;
	}



	//Loader
	void Load() 
		{	
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large); 				
			Handheld.StartActivityIndicator();
		}

}

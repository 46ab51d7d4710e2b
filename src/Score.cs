/*
 * Keeps the player's score and kill count, draws them with a pause button, runs the pause menu,
 * and saves the score to PlayerPrefs when a level clock runs out. It works through static fields
 * on the level timer classes. Pausing sets isPausee, which stops Newtimer7's countdown, and it
 * hides each timer's display through hidethetime. Restarting sets a levelRestart flag chosen by
 * build index, and Start clears that flag after the reload. The save step can also spend 300 or
 * 500 points, once each, to store the LevelSel10 and LevelSel11 keys.
 */
using UnityEngine;

public class Score : MonoBehaviour {

	/// <summary>
	/// Running score. Start loads it from the Sscore key, and the unlock step lowers it when it
	/// spends points.
	/// </summary>
	public static int score;

	/// <summary>
	/// Read by Newtimer7.Update to stop its clock while the pause menu is open.
	/// </summary>
	public static bool isPausee; 
	public
		static bool canPause;
	public Texture pas;
	public Texture scoree;
	public Texture kill;
	public GUISkin guiSkin;

	private int bestScore;

	/// <summary>
	/// Kill count drawn in the HUD; Start sets it to 0 on every scene load.
	/// </summary>
	public static int kills;
	public static int previousscore;

	// Use this for initialization
	void Start () 
	{
		
		isPausee = false;
		canPause=true;
		previousscore=0;
		score=PlayerPrefs.GetInt("Sscore");
		kills=0;
		// Only the loaded level's own Start sets its clock. A timer never started, or left at zero by
		// an earlier level, is lifted to 1 so that the time-out save below waits for this level.
		if(TimerClass.myTimer<=0) TimerClass.myTimer=1;
		if(TimerClass1.myTimer<=0) TimerClass1.myTimer=1;
		if(TimerClass2.myTimer<=0) TimerClass2.myTimer=1;
		if(TimerClass3.myTimer<=0) TimerClass3.myTimer=1;
		if(TimerClass4.myTimer<=0) TimerClass4.myTimer=1;
		if(TimerClass5.myTimer<=0) TimerClass5.myTimer=1;
		if(TimerClass6.myTimer<=0) TimerClass6.myTimer=1;
		if(TimerClass7.myTimer<=0) TimerClass7.myTimer=1;
		if(TimerClass8.myTimer<=0) TimerClass8.myTimer=1;
		if(TimerClass9.myTimer<=0) TimerClass9.myTimer=1;
		if(Newtimer7.myTimer<=0) Newtimer7.myTimer=1;
		if(newtimerlevel8.myTimer<=0) newtimerlevel8.myTimer=1;
		if(newtimerlevel9.myTimer<=0) newtimerlevel9.myTimer=1;
		if(newtimerlevel10.myTimer<=0) newtimerlevel10.myTimer=1;
		if(newlevel11.myTimer<=0) newlevel11.myTimer=1;
		if(newlevel12.myTimer<=0) newlevel12.myTimer=1;

		// Build indices 2 to 10 map to TimerClass1 to TimerClass9. For example, loaded level 5
		// clears TimerClass4.levelRestart. Other indices clear no flag here.
		if (Application.loadedLevel == 2)
		{
			TimerClass1.levelRestart=false;
		}

		if (Application.loadedLevel == 3)
		{
			TimerClass2.levelRestart=false;
		}

		if (Application.loadedLevel == 4)
		{
			TimerClass3.levelRestart=false;

			
		}


		if (Application.loadedLevel == 5)
		{
			TimerClass4.levelRestart=false;
			
			
		}



		if (Application.loadedLevel == 6)
		{
			TimerClass5.levelRestart=false;
			
			
		}

		if (Application.loadedLevel == 7)
		{
			TimerClass6.levelRestart=false;
			
			
		}

		if (Application.loadedLevel == 8)
		{
			TimerClass7.levelRestart=false;
			
			
		}

		if (Application.loadedLevel == 9)
		{
			TimerClass8.levelRestart=false;
			
			
		}

		if (Application.loadedLevel == 10)
		{
			TimerClass9.levelRestart=false;
			
			
		}
	}
	
	// Update is called once per frame
	void Update () 
	{

		// On every frame that any timer's levelRestart is true, previousscore is taken off score
		// again, so the deduction repeats until the flag is cleared.
		if(TimerClass1.levelRestart || TimerClass2.levelRestart || TimerClass3.levelRestart || TimerClass4.levelRestart ||TimerClass5.levelRestart || TimerClass6.levelRestart || TimerClass7.levelRestart || TimerClass8.levelRestart || TimerClass9.levelRestart || Newtimer7.levelRestart || newtimerlevel8.levelRestart || newtimerlevel9.levelRestart || newtimerlevel10.levelRestart || newlevel11.levelRestart || newlevel12.levelRestart)
		{
			score=score-previousscore;
		}


	
	}
	


	
	void OnGUI()
	{
   // The HUD and pause button are drawn only while the game is not paused; the pause menu below
   // takes their place.
   if(isPausee==false)
	
         {
		 
		// A game-over screen sets canPause to false, which removes both the pause button and the
		// Escape shortcut.
		if(canPause)
		{
			/**********Pause Button Get Clicked**********/
		    if (GUI.Button (new Rect(Screen.width*0.9f,Screen.height*0.03f,Screen.width*0.076f,Screen.height*0.115f), string.Empty, guiSkin.customStyles[31]) || Input.GetKeyDown(KeyCode.Escape))
		    {       
				// Setting isPausee stops Newtimer7's clock, and the hidethetime flags hide the
				// timer display of each listed class.
				isPausee = true;
              	TimerClass3.hidethetime=true;
				TimerClass4.hidethetime=true;
				TimerClass5.hidethetime=true;
				TimerClass6.hidethetime=true;
				TimerClass7.hidethetime=true;
				TimerClass8.hidethetime=true;
				Newtimer7.hidethetime=true;
				newtimerlevel8.hidethetime=true;
				newtimerlevel9.hidethetime=true;
				newtimerlevel10.hidethetime=true;
				newlevel11.hidethetime=true;
				newlevel12.hidethetime=true;


		  }
		}

			/*******Score BOX*********/
			GUI.DrawTexture(new Rect(Screen.width *0.02f,Screen.height * 0.175f, Screen.width * 0.15f, Screen.height * 0.1f),scoree);

			/*******Kills BOX*********/
			GUI.DrawTexture(new Rect(Screen.width *0.79f, Screen.height * 0.125f, Screen.width * 0.18f, Screen.height * 0.15f),kill);
           
			///*******Score*********/		
			GUI.Label(new Rect(((Screen.width*0.02f)+(Screen.width * 0.12f))*0.5f, Screen.height * 0.2f, Screen.width * 0.09f, Screen.height * 0.1f)," "+score,guiSkin.customStyles [15]);

			/*******Kills *********/
			GUI.Label(new Rect(Screen.width*0.88f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f)," "+kills,guiSkin.customStyles [15]);
		
			
		}

/***********************************************Saving Score******************************************/
		
		if(TimerClass.myTimer<=0 || TimerClass1.myTimer<=0 || TimerClass2.myTimer<=0 || TimerClass3.myTimer<=0 || TimerClass4.myTimer<=0 || TimerClass5.myTimer<=0 || TimerClass6.myTimer<=0  || TimerClass7.myTimer<=0  || TimerClass8.myTimer<=0  || TimerClass9.myTimer<=0 || Newtimer7.myTimer<=0 || newtimerlevel8.myTimer<=0 || newtimerlevel9.myTimer<=0  || newtimerlevel10.myTimer<=0 || newlevel11.myTimer<=0 || newlevel12.myTimer<=0)
		{
			// Runs on every GUI pass while any level clock is at or below zero, so the save
			// repeats each frame for as long as a timer stays at zero.
			PlayerPrefs.SetInt("Sscore", score);
			PlayerPrefs.Save();
			
			
			// Each unlock happens once, guarded by its stored key. For example, a score of 820
			// with neither key set becomes 520 and unlocks LevelSel10, then becomes 20 and unlocks
			// LevelSel11 in the same pass. A score of 350 becomes 50 and unlocks only LevelSel10.
			// Because -= also changes the static score, the HUD shows the lowered value.
			if(PlayerPrefs.GetInt("Sscore")>=300 && PlayerPrefs.GetInt("LevelSel10")!=10)
			{
				PlayerPrefs.SetInt("LevelSel10",10);
				PlayerPrefs.SetInt("Sscore", score -= 300);
				PlayerPrefs.Save();
			}
			if(PlayerPrefs.GetInt("Sscore")>=500 && PlayerPrefs.GetInt("LevelSel11")!=11)
			{
				PlayerPrefs.SetInt("Sscore", score -= 500);
				PlayerPrefs.SetInt("LevelSel11",11);
				PlayerPrefs.Save();
			}
			
		}
		
/**************************pausing Activity*********************************/
	
	   if (isPausee == true)
        {
            // Full-screen pause backdrop drawn under the three menu buttons.
            GUI.DrawTexture(new Rect (Screen.width*0.0f, Screen.height*0.0f, Screen.width, Screen.height), pas);
		
		    // Restart, by button or R key: schedules restartLevel, raises the restart flag for the
		    // current build index, then reloads the scene at once.
		    if (GUI.Button(new Rect(Screen.width*0.39f, Screen.height*0.445f, Screen.width*0.25f, Screen.height*0.15f), string.Empty, guiSkin.customStyles[10]) || Input.GetKeyDown(KeyCode.R))
			{
				Invoke("restartLevel",2.0f);

				if (Application.loadedLevel == 2)
				{
					TimerClass1.levelRestart=true;
				}
				
				if (Application.loadedLevel == 3)
				{
					TimerClass2.levelRestart=true;
				}
				
				if (Application.loadedLevel == 4)
				{
					TimerClass3.levelRestart=true;
					
					
				}
				
				
				if (Application.loadedLevel == 5)
				{
					TimerClass4.levelRestart=true;
					
					
				}
				
				
				
				if (Application.loadedLevel == 6)
				{
					TimerClass5.levelRestart=true;
					
					
				}
				
				if (Application.loadedLevel == 7)
				{
					TimerClass6.levelRestart=true;
					
					
				}
				
				if (Application.loadedLevel == 8)
				{
					TimerClass7.levelRestart=true;
					
					
				}
				
				if (Application.loadedLevel == 9)
				{
					TimerClass8.levelRestart=true;
					
					
				}
				
				if (Application.loadedLevel == 10)
				{
					TimerClass9.levelRestart=true;
					
					
				}
				
				
				
				// After the reload, Score.Start clears the flag again for indices 2 to 10.
				Application.LoadLevel(Application.loadedLevel);
            
			}

			// Resume, by button or E key: shows the timers again and clears isPausee so
			// Newtimer7's countdown continues.
			if (GUI.Button(new Rect(Screen.width*0.39f, Screen.height*0.255f, Screen.width*0.25f, Screen.height*0.15f), string.Empty, guiSkin.customStyles[30]) || Input.GetKeyDown(KeyCode.E))
			{

				TimerClass3.hidethetime=false;
				TimerClass4.hidethetime=false;
				TimerClass5.hidethetime=false;
				TimerClass6.hidethetime=false;
				TimerClass7.hidethetime=false;
				TimerClass8.hidethetime=false;
				Newtimer7.hidethetime=false;
				newtimerlevel8.hidethetime=false;
				newtimerlevel9.hidethetime=false;
				newtimerlevel10.hidethetime=false;
				newlevel11.hidethetime=false;
				newlevel12.hidethetime=false;
				isPausee = false;
			}
			// Main menu, by button or M key. isPausee stays true until a Score.Start runs again
			// and resets it.
			if (GUI.Button (new Rect(Screen.width*0.39f, Screen.height*0.64f, Screen.width*0.25f, Screen.height*0.15f), string.Empty, guiSkin.customStyles[9]) || Input.GetKeyDown(KeyCode.M))
            {
				Application.LoadLevel(0);
				
				
			}
            
        }
	
		
	}

	/// <summary>
	/// Uses the same index mapping as the pause restart: index n from 2 to 10 sets
	/// TimerClass(n-1).levelRestart before the current scene is reloaded.
	/// </summary>
	void restartLevel()
	{
		
		if (Application.loadedLevel == 2)
		{
			TimerClass1.levelRestart=true;
		}
		
		if (Application.loadedLevel == 3)
		{
			TimerClass2.levelRestart=true;
		}
		
		if (Application.loadedLevel == 4)
		{
			TimerClass3.levelRestart=true;
			
			
		}
		
		
		if (Application.loadedLevel == 5)
		{
			TimerClass4.levelRestart=true;
			
			
		}
		
		
		
		if (Application.loadedLevel == 6)
		{
			TimerClass5.levelRestart=true;
			
			
		}
		
		if (Application.loadedLevel == 7)
		{
			TimerClass6.levelRestart=true;
			
			
		}
		
		if (Application.loadedLevel == 8)
		{
			TimerClass7.levelRestart=true;
			
			
		}
		
		if (Application.loadedLevel == 9)
		{
			TimerClass8.levelRestart=true;
			
			
		}
		
		if (Application.loadedLevel == 10)
		{
			TimerClass9.levelRestart=true;
			
			
		}

		Application.LoadLevel(Application.loadedLevel);
		Invoke("restartLevel",2.0f);
		Application.LoadLevel(Application.loadedLevel);





	}
}

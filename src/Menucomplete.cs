/*
 * Draws a Unity main menu each frame with the immediate-mode GUI. A few boolean flags pick which
 * screen shows: the home screen (first), gun choice (gun), the level grid (level), or one of ten
 * objective panels (start to start9). A button press only flips flags, so the next OnGUI pass
 * draws a different screen. Unlock state and settings come from PlayerPrefs, where an entry counts
 * as unlocked only when it holds its own number. Scene loads either happen at once or go through
 * name-invoked methods that first show the handheld activity indicator and then load by build
 * index.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menucomplete : MonoBehaviour {
	/// <summary>
	/// Static, so every instance shares it; while it is true, OnGUI skips the home-screen block.
	/// </summary>
	public static bool isQuit1 = false;
	public AudioSource music;
	/// <summary>
	/// Private and assigned nowhere in this class, so it keeps its default of 0 and the level-grid
	/// buttons inside the i==0 block are drawn.
	/// </summary>
	int i;
	public Texture sound,music1, TextureButton, TextureButton1;
	public GUISkin guiSkin;
	public Texture p;
	public GUIStyle play;
	public bool issetting;
	public bool level;
	public Texture soundDialogue;
	public bool sound_disable=true;
	public bool music_disable=true;
	public Texture BG,BG1,BG2,BG3,Dollar,Quit;
	public Texture helpimage;
	/// <summary>
	/// Home-screen flag; each other screen clears it while it draws, and the back buttons set it
	/// again.
	/// </summary>
	public bool first = true;
	public bool help;
	public bool start;
	public bool gun;
	/// <summary>
	/// Static unlock values for the two extra guns, re-read from PlayerPrefs on every pass while
	/// the gun screen is up; gun 1 counts as unlocked at exactly 10 and gun 2 at exactly 11.
	/// </summary>
	public static int checkgun2; 
	public static int checkgun3; 
	/// <summary>
	/// Each startN flag opens the objective panel for one level; see the blocks in OnGUI for which
	/// texture and scene each one uses.
	/// </summary>
	public bool start1;
	public bool start2;
	public bool start3;
	public bool start4;
	public bool start5;
	public bool start6;
	public bool start7;
	public bool start8;
	public bool start9;
	
	
	//Android Share Text
	
	string body="Please download and give a 5 star review ,Thanks  https://play.google.com/store/apps/details?id=com.example.jumpgame";
	/// <summary>
	/// objective is the panel background shared by all objective screens; objective1 to objective10
	/// are the strips drawn on it, one per start flag.
	/// </summary>
	public Texture objective;
	public Texture objective1;
	public Texture objective2;
	public Texture objective3;
	public Texture objective4;
	public Texture objective5;
	public Texture objective6;
	public Texture objective7;
	public Texture objective8;
	public Texture objective9;
	public Texture objective10;
	
	/// <summary>
	/// Awake runs before Start, so the button texture slots are filled before the first OnGUI pass.
	/// </summary>
	void Awake()
	{
		TextureButton = sound;
		TextureButton1 = music1;
	}
	// Use this for initialization
	void Start () {
		// Restores the saved score from "Sscore"; PlayerPrefs.GetInt gives 0 when the key has
		// never been written.
		Score.score = PlayerPrefs.GetInt ("Sscore");
		first = true;
		// Normalizes the key so it holds exactly "True" or "False": only a stored "False" stays
		// off, and a missing key or any other value becomes "True". This lets OnGUI pick the
		// toggle image with a single comparison.
		if(PlayerPrefs.GetString("MusicOn")=="False"){
			PlayerPrefs.SetString("MusicOn","False");
			PlayerPrefs.Save();
		}
		else{
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
		}
		// Same normalization for SoundOn, so a fresh install starts with sound marked on.
		if(PlayerPrefs.GetString("SoundOn")=="False"){
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();
		}
		else{
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}
	}
	
	void OnGUI() {
		// BG2 is drawn first on every pass so it sits underneath whichever screen follows.
		GUI.DrawTexture(new Rect(Screen.width*0, Screen.height*0, Screen.width, Screen.height), BG2);
		// The Android back key arrives as KeyCode.Escape, so back on any screen quits the app.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit();
		}
		
		
		if(isQuit1==false){
			if (first) {
				GUI.DrawTexture(new Rect(Screen.width*0, Screen.height*0, Screen.width, Screen.height), BG);
				// Play only sets gun; the gun block below then draws in this same pass and clears
				// first.
				if(GUI.Button(new Rect(Screen.width*0.61f,Screen.height*0.641f,Screen.width*0.29f,Screen.height*0.14f),"",guiSkin.customStyles[1]))
				{
					gun = true;
				}
				
				if(GUI.Button(new Rect(Screen.width*0.05f,Screen.height*0.655f,Screen.width*0.08f,Screen.height*0.13f),"",guiSkin.customStyles[3]))
				{
					shareText ();
				}
				
				// Opens a store page in the system browser or store app; nothing returns to the
				// menu afterward.
				if(GUI.Button(new Rect(Screen.width*0.18f,Screen.height*0.655f,Screen.width*0.08f,Screen.height*0.13f),"",guiSkin.customStyles[18]))
				{
					Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
				}
				
				if(GUI.Button(new Rect(Screen.width*0.31f,Screen.height*0.655f,Screen.width*0.08f,Screen.height*0.13f),"",guiSkin.customStyles[2]))
				{
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.jumpgame");
				}
				
				
				
				
				
				// Only one of the two toggle buttons is drawn per pass, chosen by the stored
				// string. Muting sets the global AudioListener volume to 0, which silences all
				// audio, not just music.
				if(PlayerPrefs.GetString("MusicOn")=="True"){
					if(GUI.Button(new Rect(Screen.width*0.61f,Screen.height*0.040f,Screen.width*0.08f,Screen.height*0.115f), "", guiSkin.customStyles[6]))
					{
						music_disable = false;
						sound_disable = true;
						PlayerPrefs.SetString("MusicOn","False");
						AudioListener.volume=0;
						
					}
					
				}
				else
				{
					// Reverses the mute: full listener volume, and the stored flag is set back to
					// "True", so the next pass draws style 6 again.
					if(GUI.Button(new Rect(Screen.width*0.61f,Screen.height*0.040f,Screen.width*0.08f,Screen.height*0.115f),"",guiSkin.customStyles[7]))
					{
						AudioListener.volume=1f;
						PlayerPrefs.SetString("MusicOn","True");
						music_disable = true;
						sound_disable = true;
						
					}
				}
			}
		}
		if(gun==true){
			first = false;
			checkgun2 = PlayerPrefs.GetInt ("LevelSel10");
			checkgun3 = PlayerPrefs.GetInt ("LevelSel11");
			// A locked gun is drawn as a button whose result is ignored, so it only works as an
			// image. It sits in the same spot as the unlocked button below, and exactly one of the
			// two is drawn because the conditions are opposites.
			if(checkgun2 !=10)
			{
				GUI.Button(new Rect(Screen.width*0.355f,Screen.height*0.4f,Screen.width*0.28f,Screen.height*0.32f),"",guiSkin.customStyles[39]);
			}
			
			if(checkgun3 !=11)
			{
				GUI.Button(new Rect(Screen.width*0.67f,Screen.height*0.4f,Screen.width*0.28f,Screen.height*0.32f),"",guiSkin.customStyles[40]);
			}
			
			// Gun 0 is always available. Choosing any gun stores its index in "GunSelect", saves,
			// and switches to the level grid.
			if(GUI.Button(new Rect(Screen.width*0.04f,Screen.height*0.4f,Screen.width*0.28f,Screen.height*0.32f),"",guiSkin.customStyles[36]))
			{
				
				level = true;
				gun = false;
				PlayerPrefs.SetInt ("GunSelect",0);
				PlayerPrefs.Save ();
				
			}
			
			// Example: with "LevelSel10" = 10, this clickable button replaces the locked image and
			// selecting it stores GunSelect 1.
			if(checkgun2 ==10 )
			{
				if(GUI.Button(new Rect(Screen.width*0.35f,Screen.height*0.4f,Screen.width*0.28f,Screen.height*0.32f),"",guiSkin.customStyles[37]))
				{
					PlayerPrefs.SetInt ("GunSelect",1);
					PlayerPrefs.Save ();
					level = true;
					gun = false;
				}
			}
			
			if(checkgun3 ==11 )
			{
				if(GUI.Button(new Rect(Screen.width*0.67f,Screen.height*0.4f,Screen.width*0.28f,Screen.height*0.32f),"",guiSkin.customStyles[38]))
				{
					PlayerPrefs.SetInt ("GunSelect",2);
					PlayerPrefs.Save ();
					level = true;
					gun = false;
				}
			}
			
			
			// Back from gun choice returns to the home screen.
			if(GUI.Button(new Rect(Screen.width*0.02f,Screen.height*0.85f,Screen.width*0.11f,Screen.height*0.09f),"",guiSkin.customStyles[20]))
			{
				gun = false;
				first = true;
			}
		}	
		// The objective panel draws the shared background with this level's strip. Play schedules
		// the load two seconds later, and Back clears level and the start flag and restores first.
		if(start == true)
		{
			first = false;
			GUI.DrawTexture(new Rect(Screen.width*0.31f, Screen.height*0.05f, Screen.width*0.42f, Screen.height*0.9f), objective);
			GUI.DrawTexture(new Rect(Screen.width*0.33f, Screen.height*0.40f, Screen.width*0.3f, Screen.height*0.04f),objective1);
			
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[8]))
			{
				// Invoke finds the method by its name string, so renaming loadIntro breaks this
				// call without any compile error.
				Invoke("loadIntro",2.0f);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[9]))
			{
				level = false;
				first = true;
				start = false;
			}
			
			
			
		}
		
		
		
		
		// Same layout as the block above. startN shows objective(N+1) and invokes loadScene(N+1);
		// for example, start1 shows objective2 and loads build index 2, while start itself loads
		// index 1 through loadIntro.
		if(start1 == true)
		{
			first = false;
			GUI.DrawTexture(new Rect(Screen.width*0.31f, Screen.height*0.05f, Screen.width*0.42f, Screen.height*0.9f), objective);
			GUI.DrawTexture(new Rect(Screen.width*0.33f, Screen.height*0.40f, Screen.width*0.3f, Screen.height*0.04f),objective2);
			
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[8]))
			{
				Invoke("loadScene2",2.0f);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[9]))
			{
				level = false;
				first = true;
				start1 = false;
			}
		}
		
		
		
		// start2 pairs with objective3 and loadScene3.
		if(start2 == true)
		{
			first = false;
			GUI.DrawTexture(new Rect(Screen.width*0.31f, Screen.height*0.05f, Screen.width*0.42f, Screen.height*0.9f), objective);
			GUI.DrawTexture(new Rect(Screen.width*0.33f, Screen.height*0.40f, Screen.width*0.3f, Screen.height*0.04f),objective3);
			
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[8]))
			{
				Invoke("loadScene3",2.0f);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[9]))
			{
				level = false;
				first = true;
				start2 = false;
			}
		}
		// start3 pairs with objective4 and loadScene4.
		if(start3 == true)
		{
			first = false;
			GUI.DrawTexture(new Rect(Screen.width*0.31f, Screen.height*0.05f, Screen.width*0.42f, Screen.height*0.9f), objective);
			GUI.DrawTexture(new Rect(Screen.width*0.33f, Screen.height*0.40f, Screen.width*0.3f, Screen.height*0.04f),objective4);
			
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[8]))
			{
				Invoke("loadScene4",2.0f);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[9]))
			{
				level = false;
				first = true;
				start3 = false;
			}
		}
		
		
		// start4 pairs with objective5 and loadScene5.
		if(start4 == true)
		{
			first = false;
			GUI.DrawTexture(new Rect(Screen.width*0.31f, Screen.height*0.05f, Screen.width*0.42f, Screen.height*0.9f), objective);
			GUI.DrawTexture(new Rect(Screen.width*0.33f, Screen.height*0.40f, Screen.width*0.3f, Screen.height*0.04f),objective5);
			
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[8]))
			{
				Invoke("loadScene5",2.0f);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[9]))
			{
				level = false;
				first = true;
				start4 = false;
			}
		}
		
		
		
		// start5 pairs with objective6 and loadScene6.
		if(start5 == true)
		{
			first = false;
			GUI.DrawTexture(new Rect(Screen.width*0.31f, Screen.height*0.05f, Screen.width*0.42f, Screen.height*0.9f), objective);
			GUI.DrawTexture(new Rect(Screen.width*0.33f, Screen.height*0.40f, Screen.width*0.3f, Screen.height*0.04f),objective6);
			
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[8]))
			{
				Invoke("loadScene6",2.0f);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[9]))
			{
				level = false;
				first = true;
				start5 = false;
			}
		}
		
		
		// start6 pairs with objective7 and loadScene7.
		if(start6 == true)
		{
			first = false;
			GUI.DrawTexture(new Rect(Screen.width*0.31f, Screen.height*0.05f, Screen.width*0.42f, Screen.height*0.9f), objective);
			GUI.DrawTexture(new Rect(Screen.width*0.33f, Screen.height*0.40f, Screen.width*0.3f, Screen.height*0.04f),objective7);
			
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[8]))
			{
				Invoke("loadScene7",2.0f);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[9]))
			{
				level = false;
				first = true;
				start6 = false;
			}
		}
		
		// start7 pairs with objective8 and loadScene8.
		if(start7 == true)
		{
			first = false;
			GUI.DrawTexture(new Rect(Screen.width*0.31f, Screen.height*0.05f, Screen.width*0.42f, Screen.height*0.9f), objective);
			GUI.DrawTexture(new Rect(Screen.width*0.33f, Screen.height*0.40f, Screen.width*0.3f, Screen.height*0.04f),objective8);
			
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[8]))
			{
				Invoke("loadScene8",2.0f);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[9]))
			{
				level = false;
				first = true;
				start7 = false;
			}
		}
		
		
		
		
		// start8 pairs with objective9 and loadScene9.
		if(start8 == true)
		{
			first = false;
			GUI.DrawTexture(new Rect(Screen.width*0.31f, Screen.height*0.05f, Screen.width*0.42f, Screen.height*0.9f), objective);
			GUI.DrawTexture(new Rect(Screen.width*0.33f, Screen.height*0.40f, Screen.width*0.3f, Screen.height*0.04f),objective9);
			
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[8]))
			{
				Invoke("loadScene9",2.0f);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[9]))
			{
				level = false;
				first = true;
				start8 = false;
			}
		}
		
		
		// start9 pairs with objective10, the last strip, and loadScene10.
		if(start9 == true)
		{
			first = false;
			GUI.DrawTexture(new Rect(Screen.width*0.31f, Screen.height*0.05f, Screen.width*0.42f, Screen.height*0.9f), objective);
			GUI.DrawTexture(new Rect(Screen.width*0.33f, Screen.height*0.40f, Screen.width*0.3f, Screen.height*0.04f),objective10);
			
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[8]))
			{
				Invoke("loadScene10",2.0f);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),"",guiSkin.customStyles[9]))
			{
				level = false;
				first = true;
				start9 = false;
			}
		}
		// The level grid has twelve slots: row one at 35% height holds levels 1 to 6, row two at
		// 60% holds 7 to 12, and x steps by about 0.15 screen widths from 0.08.
		if(level==true)
		{
			first = false;
			GUI.DrawTexture(new Rect(Screen.width*0.55f, Screen.height*0.1f, Screen.width*0.4f, Screen.height*0.185f), BG1);
			
			// The unlock keys are read fresh on every pass. Levels 2 to 6 use "LevelSel"+n and
			// levels 7 to 12 use "Newlevel"+n, and a level counts as unlocked only when its key
			// equals n. Example: "LevelSel4" = 4 unlocks slot 4.
			int level2=PlayerPrefs.GetInt("LevelSel2");
			int level3=PlayerPrefs.GetInt("LevelSel3");
			int level4=PlayerPrefs.GetInt("LevelSel4");
			int level5=PlayerPrefs.GetInt("LevelSel5");
			int level6=PlayerPrefs.GetInt("LevelSel6");
			int level7=PlayerPrefs.GetInt("Newlevel7");
			int level8=PlayerPrefs.GetInt("Newlevel8");
			int level9=PlayerPrefs.GetInt("Newlevel9");
			int level10=PlayerPrefs.GetInt("Newlevel10");
			int level11=PlayerPrefs.GetInt("Newlevel11");
			int level12=PlayerPrefs.GetInt("Newlevel12");
			
			// A locked slot is an inert button drawn as an image. Levels 2 to 6 each have their
			// own locked style, while 7 to 12 share style 17.
			if(level2!=2)
			{
				GUI.Button(new Rect(Screen.width*0.23f, Screen.height*0.35f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[17]);
			}
			if(level3!=3)
			{
				GUI.Button(new Rect(Screen.width*0.38f, Screen.height*0.35f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[41]);
			}
			if(level4!=4)
			{
				GUI.Button(new Rect(Screen.width*0.53f, Screen.height*0.35f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[42]);
			}
			if(level5!=5)
			{
				GUI.Button(new Rect(Screen.width*0.68f, Screen.height*0.35f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[43]);
			}
			if(level6!=6)
			{
				GUI.Button(new Rect(Screen.width*0.83f, Screen.height*0.35f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[44]);
			}
			if(level7!=7)
			{
				GUI.Button(new Rect(Screen.width*0.08f, Screen.height*0.6f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[17]);
			}
			if(level8!=8)
			{
				GUI.Button(new Rect(Screen.width*0.23f, Screen.height*0.6f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[17]);
			}
			if(level9!=9)
			{
				GUI.Button(new Rect(Screen.width*0.38f, Screen.height*0.6f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[17]);
			}
			if(level10!=10)
			{
				GUI.Button(new Rect(Screen.width*0.53f, Screen.height*0.6f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[17]);
			}
			if(level11!=11)
			{
				GUI.Button(new Rect(Screen.width*0.68f, Screen.height*0.6f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[17]);
			}
			if(level12!=12)
			{
				GUI.Button(new Rect(Screen.width*0.83f, Screen.height*0.6f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[17]);
			}
			// The clickable slots below draw only while i is 0, and they sit on the same
			// rectangles as the locked images above.
			if(i==0)
			{
				// Level 1 is always open. Unlike the other slots, it goes through loadIntro, with
				// the two-second delay and activity indicator, and loads build index 1.
				if(i==0 && GUI.Button(new Rect(Screen.width*0.08f, Screen.height*0.35f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[19]))
				{
					Invoke("loadIntro",2.0f);
				}
				// The other slots load immediately. The build index is the level number plus one:
				// level 2 loads index 3, and level 12 loads index 13.
				if(level2==2 && GUI.Button(new Rect(Screen.width*0.23f, Screen.height*0.35f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[21]))
				{
					Application.LoadLevel(3);
				}
				if(level3==3 && GUI.Button(new Rect(Screen.width*0.38f, Screen.height*0.35f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[22]))
				{
					Application.LoadLevel(4);
				}
				if(level4==4 && GUI.Button(new Rect(Screen.width*0.52f, Screen.height*0.35f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[23]))
				{
					Application.LoadLevel(5);
				}
				if(level5==5 && GUI.Button(new Rect(Screen.width*0.68f, Screen.height*0.35f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[24]))
				{
					Application.LoadLevel(6);
				}
				if(level6==6 && GUI.Button(new Rect(Screen.width*0.83f, Screen.height*0.35f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[25]))
				{
					Application.LoadLevel(7);
				}
				if(level7==7 && GUI.Button(new Rect(Screen.width*0.08f, Screen.height*0.6f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[46]))
				{
					Application.LoadLevel(8);
				}
				if(level8==8 && GUI.Button(new Rect(Screen.width*0.23f, Screen.height*0.6f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[47]))
				{
					Application.LoadLevel(9);
				}
				if(level9==9 && GUI.Button(new Rect(Screen.width*0.38f, Screen.height*0.6f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[48]))
				{
					Application.LoadLevel(10);
				}
				if(level10==10 && GUI.Button(new Rect(Screen.width*0.53f, Screen.height*0.6f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[49]))
				{
					Application.LoadLevel(11);
				}
				if(level11==11 && GUI.Button(new Rect(Screen.width*0.68f, Screen.height*0.6f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[50]))
				{
					Application.LoadLevel(12);
				}
				if(level12==12 && GUI.Button(new Rect(Screen.width*0.83f, Screen.height*0.6f, Screen.width*0.1f, Screen.height*0.15f),"",guiSkin.customStyles[51]))
				{
					Application.LoadLevel(13);
				}
				// Back from the level grid returns to gun choice rather than the home screen.
				if(GUI.Button(new Rect(Screen.width*0.02f,Screen.height*0.85f,Screen.width*0.11f,Screen.height*0.09f),"",guiSkin.customStyles[20]))
				{
					level = false;
					gun = true;
				}
			}
		}
	}	
	
	//Android Share Text Code Start
	
	public void shareText ()
	{
		// Builds an Android ACTION_SEND intent through the Java bridge and hands it to the running
		// Unity activity. These JNI calls need the Android player to work.
		AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
		// Intent setters return the Intent itself, so each call is typed as AndroidJavaObject and
		// the returned value is ignored.
		intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject> ("setType", "text/plain");
		// The share text goes in as the standard EXTRA_TEXT extra, with the MIME type set to
		// text/plain just above.
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"),body);
		AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		// UnityPlayer exposes the current activity as a static field, and startActivity must be
		// called on it to launch the share chooser.
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
		currentActivity.Call ("startActivity", intentObject);
	}
	
	
	//Android Share Text Code End
	
	void loadIntro()
	{
		// Logs to the console, shows the activity indicator, then loads build index 1.
		print ("asp 1");
		Load ();
		Application.LoadLevel(1);
	}
	
	/// <summary>
	/// Each loadSceneN shows the indicator and loads build index N. These methods are reached only
	/// by name through Invoke in OnGUI.
	/// </summary>
	void loadScene2()
	{
		Load ();
		Application.LoadLevel(2);
	}
	
	void loadScene3()
	{
		Load ();
		Application.LoadLevel(3);
	}
	
	void loadScene4()
	{
		Load ();
		Application.LoadLevel(4);
	}
	
	void loadScene5()
	{
		Load ();
		Application.LoadLevel(5);
	}
	void loadScene6()
	{
		Load ();
		Application.LoadLevel(6);
	}
	
	void loadScene7()
	{
		Load ();
		Application.LoadLevel(7);
	}
	
	void loadScene8()
	{
		Load ();
		Application.LoadLevel(8);
	}
	
	void loadScene9()
	{
		Load ();
		Application.LoadLevel(9);
	}
	
	void loadScene10()
	{
		Load ();
		Application.LoadLevel(10);
	}
	/// <summary>
	/// Shows the large handheld activity indicator; the loaders call this just before LoadLevel so
	/// the spinner appears while the scene loads.
	/// </summary>
	void Load ()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
	}
}

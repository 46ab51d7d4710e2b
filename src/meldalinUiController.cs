/*
 * Drives the main menu by switching between the menu, gun, level, loading, reward-video and quit
 * panels, and keeps progress in PlayerPrefs. Awake reads the coin balance, the "levelN Complete"
 * flags and the "gunN bought" flags to unlock level buttons and bought guns. Start shows a banner
 * ad and normalises the music and sound settings. The gun choice is saved as "GunSelect" before
 * the level panel opens, purchases deduct coins under "Dollar Earned", and level buttons load
 * scenes by build index.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class meldalinUiController : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the last instance that woke; any later instance replaces it.
    /// </summary>
    public static meldalinUiController instance;

	/// <summary>
	/// Panels are toggled only by the handlers below and are neither shown nor hidden in Awake or
	/// Start, so the scene sets their initial state.
	/// </summary>
	public GameObject mainmenuPannel;
    public GameObject selectGunsPannel;
    public GameObject selectLevelPannel;
    public GameObject loadingPannel;
    public GameObject wathcVideoPannel;
    public GameObject quitPannel;

    /// <summary>
    /// Each levelN_status holds the saved completion flag of the previous level (level2_status
    /// reads "level1 Complete"), so a value of 1 unlocks level N.
    /// </summary>
    int level2_status;
    int level3_status;
    int level4_status;
    int level5_status;
    int level6_status;
    int level7_status;
    int level8_status;
    int level9_status;
    int level10_status;
    int level11_status;
    int level12_status;

    /// <summary>
    /// Buttons for levels 2 to 12; no field exists for level 1, so checkLevelPannel never touches
    /// it.
    /// </summary>
    public Button level2;
    public Button level3;
    public Button level4;
    public Button level5;
    public Button level6;
    public Button level7;
    public Button level8;
    public Button level9;
    public Button level10;
    public Button level11;
    public Button level12;

    public Button selectGun2_button;
    public Button selectGun3_button;
    public GameObject gun2lock;
    public GameObject gun3lock;
    public Text dollarEarnedText;
    /// <summary>
    /// Padlock overlays paired with level buttons 2 to 12, hidden when their level unlocks.
    /// </summary>
    public GameObject lockImage2;
    public GameObject lockImage3;
    public GameObject lockImage4;
    public GameObject lockImage5;
    public GameObject lockImage6;
    public GameObject lockImage7;
    public GameObject lockImage8;
    public GameObject lockImage9;
    public GameObject lockImage10;
    public GameObject lockImage11;
    public GameObject lockImage12;

    /// <summary>
    /// buyButton1 and gun1Price buy the second gun (unlocking selectGun2_button), while buyButton2
    /// and gun2Price buy the third.
    /// </summary>
    public GameObject buyButton1;
    public GameObject buyButton2;

    public int gun1Price;
    public int gun2Price;

    /// <summary>
    /// packagename is the app id appended to the store link in rateus and share; moreUrl is opened
    /// as it stands.
    /// </summary>
    public string packagename;
    public string moreUrl;

    string body = "Please download and give a 5 star review ,Thanks  https://play.google.com/store/apps/details?id=com.example.mainapp";


   void Awake()
   {
       instance = this;
       // Shows the saved coin balance; a missing key reads as 0.
       dollarEarnedText.text = PlayerPrefs.GetInt("Dollar Earned").ToString();

        // Each status comes from the previous level's key, so finishing level N unlocks level N+1.
        level2_status = PlayerPrefs.GetInt("level1 Complete");
        level3_status = PlayerPrefs.GetInt("level2 Complete");
        level4_status = PlayerPrefs.GetInt("level3 Complete");
        level5_status = PlayerPrefs.GetInt("level4 Complete");
        level6_status = PlayerPrefs.GetInt("level5 Complete");
        level7_status = PlayerPrefs.GetInt("level6 Complete");
        level8_status = PlayerPrefs.GetInt("level7 Complete");
        level9_status = PlayerPrefs.GetInt("level8 Complete");
        level10_status = PlayerPrefs.GetInt("level9 Complete");
        level11_status = PlayerPrefs.GetInt("level10 Complete");
        level12_status = PlayerPrefs.GetInt("level11 Complete");

        // Must run after the status fields are loaded, since it only reads them.
        checkLevelPannel();

        // Restores purchases from earlier sessions: a flag of 1 means bought, and any other value
        // leaves the gun locked as the scene set it up.
        if(PlayerPrefs.GetInt("gun1 bought")==1)
        {
            buyButton1.SetActive(false);
            selectGun2_button.interactable =true;
            gun2lock.SetActive(false);
        }
        if(PlayerPrefs.GetInt("gun2 bought")==1)
        {

            selectGun3_button.interactable =true;
            buyButton2.SetActive(false);
            gun3lock.SetActive(false);
        }


    }

	void Start ()
    {
        // Prepares and shows the banner ad; AdsControl.Instance must already exist when this menu
        // starts.
        AdsControl.Instance.bannercode();
        AdsControl.Instance.showBanner();
        // Any stored value other than "False", including a missing key, is rewritten as "True", so
        // both settings default to on and exist from here on.
        if(PlayerPrefs.GetString("MusicOn")=="False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }
        if(PlayerPrefs.GetString("SoundOn")=="False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
       else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
   }
   

    /// <summary>
    /// Starts the reward video and closes the offer panel at once, without waiting for the video's
    /// result.
    /// </summary>
    public void watchVideo()
    {
        AdsControl.Instance.ShowRewardVideo();
        wathcVideoPannel.SetActive(false);
    }

    /// <summary>
    /// Adds 100 coins to the saved balance and refreshes the label, so a balance of 250 becomes
    /// 350.
    /// </summary>
    public void RewardCoins()
    {
        int currentCoins;
        currentCoins=PlayerPrefs.GetInt("Dollar Earned");
        PlayerPrefs.SetInt("Dollar Earned", currentCoins + 100);
        dollarEarnedText.text = PlayerPrefs.GetInt("Dollar Earned").ToString();  
       
    }

	/// <summary>
	/// Shows an interstitial ad, then moves from the main menu to gun selection.
	/// </summary>
	public void playClicked ()
    {
        AdsControl.Instance.showAdsIntrstitialAD();
        mainmenuPannel.SetActive(false);
        selectGunsPannel.SetActive(true);
    }

    /// <summary>
    /// Button numbers 1 to 3 are stored as indices 0 to 2, which ChangeWeapon uses to index its
    /// Guns array; any other number does nothing.
    /// </summary>
    public void gunSelect(int number)
    {
        switch(number)
        {
             case 1:
             mainmenuPannel.SetActive(false);
             selectGunsPannel.SetActive(false);
             selectLevelPannel.SetActive(true);
             PlayerPrefs.SetInt("GunSelect",0);
             PlayerPrefs.Save();
             break;
             case 2:
             mainmenuPannel.SetActive(false);
             selectGunsPannel.SetActive(false);
             selectLevelPannel.SetActive(true);
             PlayerPrefs.SetInt("GunSelect",1);
             PlayerPrefs.Save();
             break;
             case 3:
             mainmenuPannel.SetActive(false);
             selectGunsPannel.SetActive(false);
             selectLevelPannel.SetActive(true);
             PlayerPrefs.SetInt("GunSelect",2);
             PlayerPrefs.Save();
             break;

        }
    }

    /// <summary>
    /// Shows an interstitial before hiding the main menu and opening the quit confirmation.
    /// </summary>
    public void showQuitPannel()
    {
        AdsControl.Instance.showAdsIntrstitialAD();
        mainmenuPannel.SetActive(false);
        quitPannel.SetActive(true);
    }

    public void quitYes()
    {
        Application.Quit();
    }

    /// <summary>
    /// Returns from the quit confirmation to the main menu.
    /// </summary>
    public void quitNo()
    {
        quitPannel.SetActive(false);
        mainmenuPannel.SetActive(true);
    }

    /// <summary>
    /// Opens one of three fixed store pages for buttons 1 to 3; any other value does nothing.
    /// </summary>
    public void addButtonClicked(int no)
    {
        switch(no)
        {
          case 1:
           Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app1");
           break;
           case 2:
           Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app2");
           break;
           case 3:
           Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app3");
           break;
        }
    }

    /// <summary>
    /// Unlocks cumulatively: each set flag enables every button and hides every padlock up to its
    /// own level, so one later flag is enough by itself. For example, if only level5_status is 1,
    /// levels 2 to 5 open and levels 6 to 12 stay as the scene set them. These checks only unlock
    /// and never lock anything.
    /// </summary>
    void checkLevelPannel()
    {
        if(level2_status==1)
        {
            level2.interactable = true;
            lockImage2.SetActive(false);
        }
        if(level3_status==1)
        {
            level2.interactable = true;
            level3.interactable = true;
            lockImage2.SetActive(false);
            lockImage3.SetActive(false);
        }
        if(level4_status==1)
        {
            level2.interactable = true;
            level3.interactable = true;
            level4.interactable = true;
            lockImage2.SetActive(false);
            lockImage3.SetActive(false);
            lockImage4.SetActive(false);
        }
        if(level5_status==1)
        {
            level2.interactable = true;
            level3.interactable = true;
            level4.interactable = true;
            level5.interactable = true;
            lockImage2.SetActive(false);
            lockImage3.SetActive(false);
            lockImage4.SetActive(false);
            lockImage5.SetActive(false);
        }
        if(level6_status==1)
        {
            level2.interactable = true;
            level3.interactable = true;
            level4.interactable = true;
            level5.interactable = true;
            level6.interactable = true;
            lockImage2.SetActive(false);
            lockImage3.SetActive(false);
            lockImage4.SetActive(false);
            lockImage5.SetActive(false);
            lockImage6.SetActive(false);
        }
        if(level7_status==1)
        {
            level2.interactable = true;
            level3.interactable = true;
            level4.interactable = true;
            level5.interactable = true;
            level6.interactable = true;
            level7.interactable = true;
            lockImage2.SetActive(false);
            lockImage3.SetActive(false);
            lockImage4.SetActive(false);
            lockImage5.SetActive(false);
            lockImage6.SetActive(false);
            lockImage7.SetActive(false);
        }
        if(level8_status==1)
        {
            level2.interactable = true;
            level3.interactable = true;
            level4.interactable = true;
            level5.interactable = true;
            level6.interactable = true;
            level7.interactable = true;
            level8.interactable = true;
            lockImage2.SetActive(false);
            lockImage3.SetActive(false);
            lockImage4.SetActive(false);
            lockImage5.SetActive(false);
            lockImage6.SetActive(false);
            lockImage7.SetActive(false);
            lockImage8.SetActive(false);
        }
        if(level9_status==1)
        {
            level2.interactable = true;
            level3.interactable = true;
            level4.interactable = true;
            level5.interactable = true;
            level6.interactable = true;
            level7.interactable = true;
            level8.interactable = true;
            level9.interactable = true;
            lockImage2.SetActive(false);
            lockImage3.SetActive(false);
            lockImage4.SetActive(false);
            lockImage5.SetActive(false);
            lockImage6.SetActive(false);
            lockImage7.SetActive(false);
            lockImage8.SetActive(false);
            lockImage9.SetActive(false);
        }
         if(level10_status==1)
        {
            level2.interactable = true;
            level3.interactable = true;
            level4.interactable = true;
            level5.interactable = true;
            level6.interactable = true;
            level7.interactable = true;
            level8.interactable = true;
            level9.interactable = true;
            level10.interactable = true;
            lockImage2.SetActive(false);
            lockImage3.SetActive(false);
            lockImage4.SetActive(false);
            lockImage5.SetActive(false);
            lockImage6.SetActive(false);
            lockImage7.SetActive(false);
            lockImage8.SetActive(false);
            lockImage9.SetActive(false);
            lockImage10.SetActive(false);
        }
        if(level11_status==1)
        {
            level2.interactable = true;
            level3.interactable = true;
            level4.interactable = true;
            level5.interactable = true;
            level6.interactable = true;
            level7.interactable = true;
            level8.interactable = true;
            level9.interactable = true;
            level10.interactable = true;
            level11.interactable = true;
            lockImage2.SetActive(false);
            lockImage3.SetActive(false);
            lockImage4.SetActive(false);
            lockImage5.SetActive(false);
            lockImage6.SetActive(false);
            lockImage7.SetActive(false);
            lockImage8.SetActive(false);
            lockImage9.SetActive(false);
            lockImage10.SetActive(false);
            lockImage11.SetActive(false);
        }
        if(level12_status==1)
        {
            level2.interactable = true;
            level3.interactable = true;
            level4.interactable = true;
            level5.interactable = true;
            level6.interactable = true;
            level7.interactable = true;
            level8.interactable = true;
            level9.interactable = true;
            level10.interactable = true;
            level11.interactable = true;
            level12.interactable = true;
            lockImage2.SetActive(false);
            lockImage3.SetActive(false);
            lockImage4.SetActive(false);
            lockImage5.SetActive(false);
            lockImage6.SetActive(false);
            lockImage7.SetActive(false);
            lockImage8.SetActive(false);
            lockImage9.SetActive(false);
            lockImage10.SetActive(false);
            lockImage11.SetActive(false);
            lockImage12.SetActive(false);
        }

    }


    /// <summary>
    /// Shows the loading panel and an interstitial and hides the banner, then loads by build index.
    /// Level 1 loads scene 1, and level N from 2 to 12 loads scene N+1 (level 2 loads scene 3), so
    /// this menu never loads build index 2. Numbers outside 1 to 12 load nothing but leave the
    /// loading panel shown.
    /// </summary>
    public void LoadLevel(int number)
    {
        loadingPannel.SetActive(true);
        AdsControl.Instance.showAdsIntrstitialAD();
        AdsControl.Instance.hideBanner();
        switch(number)
        {
             case 1:
             SceneManager.LoadScene(1);
             break;
             case 2:
             SceneManager.LoadScene(number+1);
             break;
             case 3:
             SceneManager.LoadScene(number+1);
             break;
             case 4:
             SceneManager.LoadScene(number+1);
             break;
             case 5:
             SceneManager.LoadScene(number+1);
             break;
             case 6:
             SceneManager.LoadScene(number+1);
             break;
             case 7:
             SceneManager.LoadScene(number+1);
             break;
             case 8:
             SceneManager.LoadScene(number+1);
             break;
             case 9:
             SceneManager.LoadScene(number+1);
             break;
             case 10:
             SceneManager.LoadScene(number+1);
             break;
             case 11:
             SceneManager.LoadScene(number+1);
             break;
             case 12:
             SceneManager.LoadScene(number+1);
             break;

        }
    }

    /// <summary>
    /// Buys the second gun when the balance covers gun1Price: it sets "gun1 bought", unlocks the
    /// gun's select button and deducts the price, so 500 coins at a price of 300 leave 200. A short
    /// balance opens the reward-video panel instead.
    /// </summary>
    public void buyGun1()
    {
        if(PlayerPrefs.GetInt("Dollar Earned")>=gun1Price)
        {
            PlayerPrefs.SetInt("gun1 bought",1);
            buyButton1.SetActive(false);
            gun2lock.SetActive(false);
            selectGun2_button.interactable =true;
            int currentCoins;
            currentCoins=PlayerPrefs.GetInt("Dollar Earned");
            PlayerPrefs.SetInt("Dollar Earned",currentCoins-gun1Price);
            dollarEarnedText.text = PlayerPrefs.GetInt("Dollar Earned").ToString();  
            
        }
        else
        {
            wathcVideoPannel.SetActive(true);
        }
    }

     /// <summary>
     /// Follows the same flow as buyGun1 for the third gun, using gun2Price and the "gun2 bought"
     /// flag.
     /// </summary>
     public void buygun2()
    {
        if(PlayerPrefs.GetInt("Dollar Earned")>=gun2Price)
        {
            PlayerPrefs.SetInt("gun2 bought",1);
            buyButton2.SetActive(false);
            gun3lock.SetActive(false);
            selectGun3_button.interactable =true;
            int currentCoins;
            currentCoins=PlayerPrefs.GetInt("Dollar Earned");
            PlayerPrefs.SetInt("Dollar Earned", currentCoins - gun2Price);
            dollarEarnedText.text = PlayerPrefs.GetInt("Dollar Earned").ToString();          
        }
        else
        {
            wathcVideoPannel.SetActive(true);
        }
    }

    /// <summary>
    /// Value 1 returns from gun selection to the main menu, 2 returns from level selection to gun
    /// selection, and 3 closes the reward-video offer.
    /// </summary>
    public void backButton(int x)
    {
        switch(x)
        {
            case 1:
            selectGunsPannel.SetActive(false);
            mainmenuPannel.SetActive(true);
            break;
            case 2:
            selectGunsPannel.SetActive(true);
            selectLevelPannel.SetActive(false);
            break;
            case 3:
            wathcVideoPannel.SetActive(false);
            break;
        }
    }

    /// <summary>
    /// Opens the store page built from packagename, which must be set in the inspector.
    /// </summary>
    public void rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + packagename);
    }

    public void moreapps()
    {
        Application.OpenURL(moreUrl);
    }

    /// <summary>
    /// Builds an Android ACTION_SEND intent whose plain text holds the store link for packagename,
    /// then starts it. It relies on Android Java interop, so it works only in an Android player.
    /// </summary>
    public void share()
    {
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "Please download and give a 5 star review ,Thanks  https://play.google.com/store/apps/details?id=" + packagename);

        // UnityPlayer.currentActivity supplies the running activity, which is the one that
        // launches the share intent.
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intentObject);

    }



}

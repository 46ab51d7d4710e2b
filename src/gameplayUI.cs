/*
 * Runs a level's countdown clock, kill counter and dollar display, and switches to the lose or
 * complete panel when the level ends. Start resets the kill count and loads saved dollars. Update
 * drains the timer while not paused, redraws the texts and checks both end conditions. Button
 * handlers pause, resume or load scenes and toggle ads through AdsControl.Instance.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class gameplayUI : MonoBehaviour
{



    /// <summary>
    /// Static so other scripts can change them without a reference. enemyCount restarts at zero
    /// each level, while dollarEarned is loaded from PlayerPrefs, so dollars carry over.
    /// </summary>
    public static int enemyCount;
    public static int dollarEarned;
    public int totalCountEnemyForThisLevel;
    public string textTime;
    private int seconds;
    private int minutes;
    private int fraction;
    private int currentLevelNo;


    public Text timetext;
    public Text currentKills_text;
    public Text totalKills_text;
    public Text dollarText;
    public float currentTimeValue;
    private float timeforThisLevel;
    private bool isGamePlay_paused;


    public GameObject gamePlayPannel;
    public GameObject player;
    public GameObject pausePannel;
    public GameObject levelCompletePannel;
    public GameObject levelLosePannel;
    public GameObject ui_camera;

    public static gameplayUI instance = null;
    // Use this for initialization
    void Start()
    {
        AdsControl.Instance.hideBanner();
        currentLevelNo = SceneManager.GetActiveScene().buildIndex;
        dollarEarned = PlayerPrefs.GetInt("Dollar Earned");
        instance = this;
        player = GameObject.Find("Player555");
        minutes = 0;
        seconds = 0;
        fraction = 0;
        enemyCount = 0;
        timeforThisLevel = currentTimeValue;
        totalKills_text.text = "/" + totalCountEnemyForThisLevel.ToString();

    }

    // Update is called once per frame
    void Update()
    {
        if (!isGamePlay_paused)
        {
            currentTimeValue -= Time.deltaTime;
        }
        // The cast happens before dividing. With 75.37 left this gives minutes 1, seconds 15 and
        // fraction 7537 % 100 = 37, which displays as 01:15:37.
        minutes = (int)currentTimeValue / 60;
        seconds = (int)currentTimeValue % 60;
        fraction = (int)(currentTimeValue * 100) % 100;
        textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
        timetext.text = textTime;
        currentKills_text.text = enemyCount.ToString();
        dollarText.text = dollarEarned.ToString();
        // Losing is checked first, and both branches set isGamePlay_paused. Each therefore fires
        // once, and a level cannot be lost and completed in the same frame.
        if (!isGamePlay_paused && currentTimeValue < 1)
        {
            AdsControl.Instance.showAdsIntrstitialAD();
            AdsControl.Instance.showBanner();
            AdsControl.Instance.showUnityAds();
            showLevelLoose();
            isGamePlay_paused = true;
        }
        // Completion needs time remaining and kills equal to the level's target.
        if (!isGamePlay_paused && currentTimeValue > 0 && enemyCount == totalCountEnemyForThisLevel)
        {
            AdsControl.Instance.showAdsIntrstitialAD();
            AdsControl.Instance.showBanner();
            AdsControl.Instance.showUnityAds();
            showLevelCompletePannel();
            isGamePlay_paused = true;
        }






    }



    public void showLevelLoose()
    {
        isGamePlay_paused = true;
        gamePlayPannel.SetActive(false);
        player.SetActive(false);
        levelLosePannel.SetActive(true);
        ui_camera.SetActive(true);
        PlayerPrefs.SetInt("Dollar Earned", dollarEarned);
    }
    private void showLevelCompletePannel()
    {
        isGamePlay_paused = true;
        gamePlayPannel.SetActive(false);
        player.SetActive(false);
        levelCompletePannel.SetActive(true);
        ui_camera.SetActive(true);
        PlayerPrefs.SetInt("Dollar Earned", dollarEarned);
        // The key is one below the build index: in build index 3 this writes "level2 Complete" =
        // 1.
        PlayerPrefs.SetInt("level" + (currentLevelNo - 1) + " Complete", 1);
        print("level" + (currentLevelNo - 1) + "  completed");

    }

    /// PLAY PAUSE BUTTONS

    public void pauseButton_pressed()
    {
        AdsControl.Instance.showAdsIntrstitialAD();
        AdsControl.Instance.showBanner();
        isGamePlay_paused = true;
        gamePlayPannel.SetActive(false);
        pausePannel.SetActive(true);
        player.SetActive(false);
        ui_camera.SetActive(true);
    }
    public void resumeButton_pressed()
    {
        AdsControl.Instance.hideBanner();
        ui_camera.SetActive(false);
        isGamePlay_paused = false;
        gamePlayPannel.SetActive(true);
        player.SetActive(true);
        pausePannel.SetActive(false);
    }
    public void restartPressed()
    {
        AdsControl.Instance.hideBanner();
        ui_camera.SetActive(false);
        // Reloading the scene reruns Start, and dollarEarned is reread from PlayerPrefs, which is
        // written only on losing or completing.
        SceneManager.LoadScene(currentLevelNo);
        
    }
    public void menuPressed()
    {
        SceneManager.LoadScene(0);

    }
    public void nextPressed()
    {
        AdsControl.Instance.hideBanner();
        SceneManager.LoadScene(currentLevelNo + 1);
    }
    public void rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.ralrirex.duckhunt.duckhunting.duckgo");
    }
}

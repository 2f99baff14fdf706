/*
 * Keeps one persistent controller alive across scene loads, holding level progress, sound and
 * vibration settings, cube collision counts and the ad timers. Awake and Start seed first-run
 * PlayerPrefs defaults. Cube scripts report collisions here. When every red cube has landed, a
 * two-second timer in Update leads to the LevelComplete scene. A landed green cube goes there at
 * once. OnLevelWasLoaded turns each scene index into a level number, raises the saved unlock for
 * the current mode and sets how many red cubes the level needs. RevMob callbacks set the banner
 * flags that Update's refresh timer reads.
 */
using UnityEngine;
using System.Collections.Generic;

public class gamecontroller : MonoBehaviour, IRevMobListener
{
    public static string AppId = "YOUR_FACEBOOK_APP_ID";
    public const string kUnLockedForModeOneLastLevel = "UnLockedForModeOneLastLevel";
    public const string kUnLockedForModeTwoLastLevel = "UnLockedForModeTwoLastLevel";
    public const string kUnLockedForModeThreeLastLevel = "UnLockedForModeThreeLastLevel";
    private const string ShareUrl = "http://www.facebook.com/dialog/feed";
    private const string Link = "http://www.game-studio.example";

    public string picktureLink = "http://media.studio-assets.example/Android/icon_256.png";

    private const string redirectURL = "http://www.game-studio.example";

    /// <summary>
    /// Builds a feed-dialog query string with every argument URL-escaped and opens it externally
    /// through Application.OpenURL.
    /// </summary>
    public static void Share(string link, string pictureLink,
       string name, string caption, string description, string redirectUri)
    {
        Application.OpenURL(ShareUrl + "?app_id=" +
            AppId + "&link=" + WWW.EscapeURL(link)
            + "&picture=" + WWW.EscapeURL(pictureLink)
            + "&name=" + WWW.EscapeURL(name)
            + "&caption=" + WWW.EscapeURL(caption)
            + "&description=" + WWW.EscapeURL(description)
            + "&redirect_uri=" + WWW.EscapeURL(redirectUri));
    }

    void Awake()
    {
        Debug.Log("gamecontroller awake function");
        // Keeping this object across scene loads is what lets OnLevelWasLoaded run for every later
        // scene and keeps counters and mode between levels.
        DontDestroyOnLoad(gameObject);
        instance = this;
        revmob = RevMob.Start(REVMOB_APP_IDS, "gamecontroller");
        // Only the mode-one key is checked, so on first run all three unlock counts are seeded
        // together: three levels open in mode one, one each in modes two and three.
        if (!PlayerPrefs.HasKey(gamecontroller.kUnLockedForModeOneLastLevel))
        {
            PlayerPrefs.SetInt(gamecontroller.kUnLockedForModeOneLastLevel, 3);
            PlayerPrefs.SetInt(gamecontroller.kUnLockedForModeTwoLastLevel, 1);
            PlayerPrefs.SetInt(gamecontroller.kUnLockedForModeThreeLastLevel, 1);
        }

    }

    // Use this for initialization
    void Start()
    {
        // On first run sound and vibration both default to on. The cached flags are then read from
        // the stored 1 or 0 values.
        if (!PlayerPrefs.HasKey("sound"))
        {
            PlayerPrefs.SetInt("sound", 1);
            PlayerPrefs.SetInt("vibration", 1);
        }
        if (PlayerPrefs.GetInt("sound") == 1)
            isSoundOn = true;
        else
            isSoundOn = false;

        if (PlayerPrefs.GetInt("vibration") == 1)
            isVibrationOn = true;
        else
            isVibrationOn = false;

        numberOfCollidedGreenCube = 1;
        redCube = FindObjectOfType(typeof(RedCube)) as RedCube;
    }
    // Update is called once per frame
    void Update()
    {
        // Started by loadNextLevel once all red cubes have landed. After just over two seconds it
        // stops, resets and reports success.
        if (_levelTimerOn)
        {
            _levelCompleteTimer += Time.deltaTime;
            if (_levelCompleteTimer > 2)
            {
                _levelTimerOn = false;
                _levelCompleteTimer = 0;
                LevelCompleted(true);
            }
        }

        //BannerAds refresh logic
        _bannerAdsRefreshTimer += Time.deltaTime;
        // Shows a new banner every 30 seconds. AdDisplayed and AdDidFail also reset this timer, so
        // the interval counts from the latest display or failure.
        if (_bannerAdsRefreshTimer >= _bannerAdsRefreshTime)
        {
            DisplayBannerAds();
            _bannerAdsRefreshTimer = 0;
        }

        if (_isBannerAdsShowing)
        {
            _bannerDisplayingTimer += Time.deltaTime;
        }

        if (_bannerDisplayingTimer >= _bannerDisplayTime)
        {
            _bannerDisplayingTimer = _bannerDisplayingTimer - _bannerDisplayTime;
        }

        // Scenes 0 and 1 quit the app, scenes above 8 return to scene 7, and scenes 2 to 8 ignore
        // the key.
        if (Input.GetKeyDown(KeyCode.Escape)) //NOTE: Android hardware back button is mapped to Esc for Unity
        {
            int level = Application.loadedLevel;
            if (level == 0 || level == 1) {
                Application.Quit();
            }
            else if (level > 8)//from from level 9 to 60, back button back to level menu (dotsmenu) page
            {
                Application.LoadLevel(7);
            }
        }

    }


    private int _bannerAdsRefreshTime = 30; //Seconds, banner ads refresh time interval equal or greater than 30
    private float _bannerAdsRefreshTimer;
    private bool _isBannerAdsShowing;
    private int _bannerDisplayTime = 25;
    private float _bannerDisplayingTimer;


    static readonly Dictionary<string, string> REVMOB_APP_IDS = new Dictionary<string, string>() {
    {"Android", "YOUR_REVMOB_ANDROID_APP_ID"},
    {"IOS", "YOUR_REVMOB_IOS_APP_ID"},
  };
    private RevMob revmob;
    private RevMobBanner banner;



    // singleton
    private static gamecontroller instance = null;
    bool _levelTimerOn;
    float _levelCompleteTimer;

    //instance variable
    public bool isLevelPassed;
    public RedCube redCube;
    public bool isRedCollided;
    public bool isGreenCollided;
    public bool isVibrationOn;
    public bool isSoundOn;

    public int numberOfCollidedRedCube;
    public int numberOfCollidedGreenCube;

    public int levelNumber = 3;
    public int numberOfRedCube = 1;
    public int currentMode = 1;
    public int currentLevel = 1;
    public int levelOffset = 2;
    private int maxLevel = 20;

    public AudioClip xplodeAudio;
    public AudioClip collideAudio;


    // get shared instance of the class
    public static gamecontroller getInstance()
    {
        // Falls back to a scene search if Awake has not yet stored the instance.
        if (instance == null)
        {
            instance = FindObjectOfType(typeof(gamecontroller)) as gamecontroller;
        }
        return instance;
    }


    //custom methods
    public void OnRedCubeCollision(Collision collision, GameObject collidedCube)
    {
        // Only contact with the object named "Base Plain" counts. Other collisions leave the cube
        // and the count alone.
        if (collision.gameObject.name == "Base Plain")
        {
            Destroy(collidedCube);
            numberOfCollidedRedCube++;
            // With numberOfRedCube at 2, the first landing raises the count to 1 and nothing more
            // happens. The second makes it 2, which marks the level won and starts the delay
            // timer.
            if (numberOfCollidedRedCube >= numberOfRedCube)
            {
                isRedCollided = true;
                levelNumber++;
                loadNextLevel();
            }
        }
    }

    public void OnGreenCubeCollision(Collision collision, GameObject collidedCube)
    {
        // A green cube reaching the base ends the level as failed straight away, without the delay
        // a win gets.
        if (collision.gameObject.name == "Base Plain")
        {
            Destroy(collidedCube);
            isGreenCollided = true;
            LevelCompleted(false);
        }
    }

    public void loadNextLevel()
    {
        if (isRedCollided)
        {
            _levelTimerOn = true;
        }
    }

    public void loadLevelNext()
    {
        // Unlock counts are stored per mode starting at 1. Adding 20 or 40 puts them on the same
        // scale as currentLevel - 8. Any other mode leaves it at 0.
        int lastLevelUnloked = 0;
        switch (currentMode)
        {
            case 1:
                lastLevelUnloked = PlayerPrefs.GetInt(kUnLockedForModeOneLastLevel);
                break;
            case 2:
                lastLevelUnloked = PlayerPrefs.GetInt(kUnLockedForModeTwoLastLevel);
                lastLevelUnloked += 20;// Mode2
                break;
            case 3:
                lastLevelUnloked = PlayerPrefs.GetInt(kUnLockedForModeThreeLastLevel);
                lastLevelUnloked += 40;// Mode3
                break;
            default:
                break;
        }

        Debug.Log("loadLevelNext " + lastLevelUnloked + " cl " + currentLevel + " Is levelPassed " + isLevelPassed);
        // Example: mode 1, three levels unlocked, currentLevel 11 (level 3). Because 3 <= 11 - 8,
        // a failed attempt stays here, while a passed one may advance.
        if (lastLevelUnloked <= currentLevel - 8 && isLevelPassed == false)
        {
            return;
        }
        Debug.Log((currentMode - 1) * maxLevel + maxLevel);
        // In mode 1 this holds while currentLevel is below 28. currentLevel 11 with levelOffset 2
        // loads "scene14". Past the mode's last level, the mode advances and "scene6" loads.
        if (currentLevel < (currentMode * maxLevel) + 8)
        {
            Application.LoadLevel("scene" + (currentLevel + 1 + levelOffset));
        }
        else
        {
            currentMode++;
            Application.LoadLevel("scene6");
        }
    }

    // button call section
    public void LevelCompleted(bool completed)
    {
        // A failure stops any pending success timer, so a later timer tick cannot report this
        // level as passed.
        if (completed == false)
        {
            _levelTimerOn = false;
            _levelCompleteTimer = 0;
        }

        isLevelPassed = completed;
        Application.LoadLevel("LevelComplete");
    }

    public void ReloadLevel()
    {
        // Reloads by name using the same offset, e.g. currentLevel 11 loads "scene13".
        Application.LoadLevel("scene" + (currentLevel + levelOffset));
    }

    void OnLevelWasLoaded(int level)
    {
        Debug.Log("unlocked level in gamecontroller = " + level + " current level " + currentLevel + " mode " + currentMode);
        if (level == 1)
        {
            DisplayBannerAds();
        }
        // Scenes above 8 are playable levels. Both collision flags are cleared and the scene index
        // becomes currentLevel.
        if (level > 8)
        {
            isGreenCollided = false;
            isRedCollided = false;
            currentLevel = level;
            if (currentMode == 1)
            {
                // The stored unlock only rises, never falls. Example: scene 30 in mode 2 gives 30
                // - 8 - 20 = 2, written only if the saved value is below 2.
                if (PlayerPrefs.GetInt(kUnLockedForModeOneLastLevel) < currentLevel - 8)
                {
                    PlayerPrefs.SetInt(kUnLockedForModeOneLastLevel, currentLevel - 8);
                }
            }
            else if (currentMode == 2)
            {
                if (PlayerPrefs.GetInt(kUnLockedForModeTwoLastLevel) < currentLevel - 8 - 20)
                {
                    PlayerPrefs.SetInt(kUnLockedForModeTwoLastLevel, (currentLevel - 8 - 20));
                }
            }
            else
            {
                if (PlayerPrefs.GetInt(kUnLockedForModeThreeLastLevel) < currentLevel - 8 - 40)
                {
                    PlayerPrefs.SetInt(kUnLockedForModeThreeLastLevel, (currentLevel - 8 - 40));
                }
            }
        }
        levelNumber = level + 1;
        PlayerPrefs.SetInt("savedlevel", levelNumber);
        // The landing count restarts for each scene. Scenes missing from every list below keep the
        // previous red-cube target.
        numberOfCollidedRedCube = 0;
        if (level == 9 || level == 10 || level == 11 || level == 12 || level == 20 || level == 22
            || level == 23 || level == 29 || level == 30 || level == 31 || level == 40 || level == 44
            || level == 45 || level == 49 || level == 50 || level == 58)
        {
            numberOfRedCube = 1;
        }
        else if (level == 13 || level == 14 || level == 15 || level == 16 || level == 17 || level == 18 ||
            level == 21 || level == 24 || level == 25 || level == 26 || level == 27 || level == 28 ||
            level == 32 || level == 33 || level == 34 || level == 35 || level == 36 || level == 37 ||
            level == 41 || level == 42 || level == 43 || level == 46 || level == 47 || level == 51 ||
            level == 65 || level == 66 || level == 68)
        {
            numberOfRedCube = 2;
        }
        else if (level == 19 || level == 38 || level == 39 || level == 48 || level == 53 || level == 55 ||
            level == 56 || level == 59 || level == 60 || level == 61 || level == 62 || level == 63 || level == 64)
        {
            numberOfRedCube = 3;
        }
        else if (level == 54 || level == 57 || level == 67)
        {
            numberOfRedCube = 4;
        }
        else if (level == 52)// levels 52
        {
            numberOfRedCube = 5;
        }
    }

    public void PlayCollision()
    {
        // A new clip is skipped while any sound is still playing on this AudioSource, so effects
        // never overlap.
        if (isSoundOn && !audio.isPlaying)
            audio.PlayOneShot(collideAudio);
    }

    public void PlayDestroy()
    {
        if (isSoundOn && !audio.isPlaying)
            audio.PlayOneShot(xplodeAudio);
    }

    public void vibrate()
    {
        if (isVibrationOn)
            Handheld.Vibrate();
    }

    private int adsCounter = 0;
    public void ShowFullAds()
    {
        // Only every fourth call shows a fullscreen ad, and the counter then starts again from
        // zero.
        adsCounter++;
        if (adsCounter >= 4)
        {
            adsCounter = 0;
            revmob.ShowFullscreen();
        }
    }

    #region Revmob Banner Ads

    public void DisplayBannerAds()
    {
        // Any banner already shown is removed first, so refreshing does not stack banners.
        HideBannerAds();
        revmob.CreateBanner(RevMob.Position.BottomCenter, 1, 1, 50, 320);
        revmob.ShowBanner();
    }

    public void HideBannerAds()
    {
        if (_isBannerAdsShowing)
        {
            revmob.HideBanner();
            revmob.ReleaseBanner(); /* remove the banner from buffer */
        }
    }

    #endregion

    #region RevMob

    // Ad call backs

    public void AdDidReceive(string revMobAdType)
    {
        Debug.Log("Ad did receive.");
    }

    public void AdDidFail(string revMobAdType)
    {
        // A failed load clears the showing flag and restarts the refresh interval, so the next
        // attempt waits a full 30 seconds.
        _isBannerAdsShowing = false;
        _bannerAdsRefreshTimer = 0;
    }

    public void AdDisplayed(string revMobAdType)
    {
        Debug.Log("Ad displayed.");
        _isBannerAdsShowing = true;
        _bannerAdsRefreshTimer = 0;
    }

    public void UserClickedInTheAd(string revMobAdType)
    {
        HideBannerAds();
    }

    public void UserClosedTheAd(string revMobAdType)
    {
        Debug.Log("Ad closed.");
    }

    public void InstallDidReceive(string revMobAdType)
    {
    }

    public void InstallDidFail(string revMobAdType)
    {
    }

    #endregion
}

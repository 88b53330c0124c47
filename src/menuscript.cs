/*
 * Runs the main menu. Start shows a top banner ad, resets the panels to the home HUD, and hides
 * lock overlays according to the saved "unlocker" progress count. Buttons move the player between
 * the HUD, the environment chooser and three level panels. A level button stores its number in the
 * static levelnum1 and then loads that environment's scene. Update polls the saved "sound"
 * preference every frame to pause or resume all audio, and consumes the static showlevel flag to
 * reopen the environment chooser.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class menuscript : MonoBehaviour
{
    public GameObject loading;
    public GameObject hud;
    public GameObject environmentpanel;
    public GameObject levelspanel1;
    public GameObject levelspanel2;
    public GameObject levelspanel3;
    public GameObject quitpanel;
    /// <summary>
    /// Static, so the chosen level number keeps its value after SceneManager.LoadScene replaces
    /// this menu scene.
    /// </summary>
    public static int levelnum1;
    public GameObject lock2;
    public GameObject lock3;
    public GameObject lock4;
    public GameObject lock5;
    public GameObject lock6;
    public GameObject lock7;
    public GameObject lock8;
    public GameObject lock9;
    public GameObject lock10;
    public GameObject lock11;
    public GameObject lock12;
    public GameObject lock13;
    public GameObject lock14;
    public GameObject lock15;
    public GameObject en2locker;
    public GameObject en3locker;
    public AudioSource aud1;
    public GameObject soundbtn;
    public GameObject mutebtn;
    /// <summary>
    /// Static request flag. Update clears it on its first frame and calls play(), so the chooser
    /// opens once and is not reopened every frame.
    /// </summary>
    public static bool showlevel;
    public int unlock;


    void Start()
    {

        AdsManager.Instance.ShowStartappStandardBannerAtTop();
        loading.SetActive(false);
        if (showlevel){
            environmentpanel.SetActive(true);
        }

      
        // Whatever was active before, the menu starts on the HUD with the environment chooser and
        // all three level panels hidden.
        hud.SetActive(true);
        environmentpanel.SetActive(false);
        levelspanel1.SetActive(false);
        levelspanel2.SetActive(false);
        levelspanel3.SetActive(false);
        
        
        
        // Unlockable Levels
        
        if (PlayerPrefs.GetInt("unlocker") >= 2)
        {
            // Each check hides one more lock as the saved "unlocker" count grows. GetInt returns 0
            // for a missing key, so a fresh install hides none. For example, unlocker 5 hides
            // lock2 through lock5 and en2locker but keeps en3locker.
            lock2.SetActive(false);
        }
        
        if (PlayerPrefs.GetInt("unlocker") >= 3)
        {
            lock3.SetActive(false);
        }
        
        if (PlayerPrefs.GetInt("unlocker") >= 4)
        {
            lock4.SetActive(false);
            // The second environment's lock lifts together with level 4.
            en2locker.SetActive(false);
        }
        
        if (PlayerPrefs.GetInt("unlocker") >= 5)
        {
            lock5.SetActive(false);
        }
        
        if (PlayerPrefs.GetInt("unlocker") >= 6)
        {
            lock6.SetActive(false);
        }
        
        if (PlayerPrefs.GetInt("unlocker") >= 7)
        {
            lock7.SetActive(false);
            // The third environment's lock lifts together with level 7.
            en3locker.SetActive(false);
        }
        
        if (PlayerPrefs.GetInt("unlocker") >= 8)
        {
            lock8.SetActive(false);
        }
        
        if (PlayerPrefs.GetInt("unlocker") >= 9)
        {
            lock9.SetActive(false);
        }
        
        if (PlayerPrefs.GetInt("unlocker") >= 10)
        {
            lock10.SetActive(false);
        }
        
        if (PlayerPrefs.GetInt("unlocker") >= 11)
        {
            lock11.SetActive(false);
        }
        
        if (PlayerPrefs.GetInt("unlocker") >= 12)
        {
            lock12.SetActive(false);
        }
        
        if (PlayerPrefs.GetInt("unlocker") >= 13)
        {
            lock13.SetActive(false);
        }
        
        if (PlayerPrefs.GetInt("unlocker") >= 14)
        {
            lock14.SetActive(false);
        }
        
        if (PlayerPrefs.GetInt("unlocker") >= 15)
        {
            lock15.SetActive(false);
        }






    }

    public void back()
    {
        // Steps back one screen: chooser to HUD, or any level panel to chooser. With neither open,
        // it does nothing.
        if (environmentpanel.activeSelf == true)
        {
            environmentpanel.SetActive(false);
            hud.SetActive(true);

        }
        else if (levelspanel1.activeSelf == true || levelspanel2.activeSelf == true ||
                 levelspanel3.activeSelf == true)
        {
            levelspanel1.SetActive(false);
            levelspanel2.SetActive(false);
            levelspanel3.SetActive(false);
            environmentpanel.SetActive(true);
        }
    }

    public void play()
    {
        // An ad is requested each time the chooser is opened, including through the showlevel path
        // in Update.
        AdsManager.Instance.ShowUnityStartapp();
        hud.SetActive(false);
        environmentpanel.SetActive(true);
    }

    public void environment1()
    {
        levelspanel1.SetActive(true);
        environmentpanel.SetActive(false);

    }

    public void environment2()
    {
        levelspanel2.SetActive(true);
        environmentpanel.SetActive(false);
    }

    public void environment3()
    {
        levelspanel3.SetActive(true);
        environmentpanel.SetActive(false);
    }


    public void levels1(int levelsnum)
    {
        // The loading overlay is activated before the synchronous LoadScene call. The argument is
        // the level number passed by the button.
        loading.SetActive(true);
        levelnum1 = levelsnum;
        // The environments map to scene build indices 2, 3 and 4 in levels1, levels2 and levels3.
        SceneManager.LoadScene(2);
    }

    public void levels2(int levelsnum)
    {
        loading.SetActive(true);
        levelnum1 = levelsnum;
        SceneManager.LoadScene(3);
    }

    public void levels3(int levelsnum)
    {
        loading.SetActive(true);
        levelnum1 = levelsnum;
        SceneManager.LoadScene(4);
    }

    void Update()
    {
        if (showlevel)
        {
            showlevel = false;
            play();
        }

        // A stored 1 pauses all audio and shows mutebtn. A stored 0, which is also what GetInt
        // returns when the key is absent, resumes audio and shows soundbtn. Any other value leaves
        // both untouched.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            AudioListener.pause = true;
            mutebtn.SetActive(true);
            soundbtn.SetActive(false);
        }

        if (PlayerPrefs.GetInt("sound") == 0)
        {
            AudioListener.pause = false;
            soundbtn.SetActive(true);
            mutebtn.SetActive(false);
            aud1.enabled = true;
        }



    }

    public void soundon()
    {
        // Nothing is changed directly here. The next Update frame reads the stored 1 and pauses
        // audio.
        PlayerPrefs.SetInt("sound", 1);
    }

    public void soundoff()
    {
        // The next Update frame reads the stored 0, resumes audio and enables aud1.
        PlayerPrefs.SetInt("sound", 0);
    }

    public void more()
    {
        // Opens an external store page in the system browser or store app.
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Valtero+Games");
    }

    public void privacy()
    {
        Application.OpenURL("https://game-privacy.example/privacy-policy.html");
    }

    public void no()
    {
        // Closes the quit confirmation and keeps the game running.
        quitpanel.SetActive(false);
    }

    public void yes()
    {
        Application.Quit();
    }
}

/*
 * Drives the main menu. Start restores normal time, sets the first-run flag, highlights the saved
 * difficulty, hides the loading overlay after one second and shows a banner ad. Difficulty is kept
 * both in the mode field and under the "mode" PlayerPrefs key: 0 picks the "GamePlay" scene and
 * any other value picks "GamePlay 1". Starting a game shows the tips dialog while "onetimecheck"
 * is 0 and otherwise loads the scene, and skiphintbtn continues on from that dialog. The remaining
 * handlers play the click sound, toggle the mode and quit panels, or request ads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuManager : MonoBehaviour {

    [SerializeField]
    private string PrivacyPolicyUrl;
    [SerializeField]
    private string MoreGameURL;
    [SerializeField]
    private string RateUsURL;

    public GameObject QuitDialog;
    private AudioSource click;
    public GameObject tipsdialog;
    public GameObject modepanel;

    public GameObject easyhightlight;
    public GameObject dificulthightlight;

    public GameObject Loading;

    int mode;
 

    // Use this for initialization
    void Start () {
		// Time.timeScale persists across scene loads, so it is reset to normal speed here.
		Time.timeScale = 1;
        // After this the flag reads 1 until NewGame's DeleteAll clears it.
        if(PlayerPrefs.GetInt("onetimecheck")==0)
        {
            PlayerPrefs.SetInt("onetimecheck", 1);
        }

        // Most handlers call click.Play, so this lookup must succeed before any button is used.
        click =gameObject.GetComponent<AudioSource>();
        mode = PlayerPrefs.GetInt("mode");

        // GetInt returns 0 for a missing key, so on a first run easy mode is highlighted.
        if (PlayerPrefs.GetInt("mode")==0)
        {
            easyhightlight.SetActive(true);
            dificulthightlight.SetActive(false);
        }
        else
        {
            easyhightlight.SetActive(false);
            dificulthightlight.SetActive(true);

        }


        // Invoke finds the method by its name string, so renaming Loadingfunc means updating this
        // string too.
        Invoke("Loadingfunc",1f);

        Adds.instance.ShowAdmobBannerAd();

    }

    void Loadingfunc()
    {
        Loading.SetActive(false);

    }

    // Difficulty mode........................
    public void difficultmode()
    {
        click.Play();
        mode = 1;
        PlayerPrefs.SetInt("mode", 1);

    }

    public void Easymode()
    {
        click.Play();
        mode = 0;
        PlayerPrefs.SetInt("mode", 0);

    }
    public void exitmode()
    {
        click.Play();
        modepanel.SetActive(false);
    }
    public void modebtn()
    {
        click.Play();
        modepanel.SetActive(true);
    }



    public void skiphintbtn()
    {
        tipsdialog.SetActive(false);
		if(PlayerPrefs.GetInt("mode")==0)
		{
            

            SceneManager.LoadScene("GamePlay");

        }
		else
		{
            

            SceneManager.LoadScene("GamePlay 1");

        }
    }
    public void resumegame()
    {
        click.Play();
        if (PlayerPrefs.GetInt("onetimecheck") == 0)
        {
            tipsdialog.SetActive(true);
        }
        else
        {
            if (PlayerPrefs.GetInt("mode") == 0)
            {
                

                SceneManager.LoadScene("GamePlay");
            }
            else
            {
                

                SceneManager.LoadScene("GamePlay 1");
            }
        }
    }

    // Privacy Policy..............
    public void Privacypolity()
    {
		AndroidModel.AdShowVideoAd();
    }

    // New Game Click.............
    public void NewGame()
    {
        click.Play();
        // This erases every PlayerPrefs key, not only the ones this menu uses.
        PlayerPrefs.DeleteAll();
        // DeleteAll wiped the saved mode, so it is restored from the field, which holds the mode
        // the menu shows.
        PlayerPrefs.SetInt("mode", mode);
        // DeleteAll removed this key, so GetInt returns 0 and the tips dialog always opens here.
        if(PlayerPrefs.GetInt("onetimecheck")==0)
        {
            tipsdialog.SetActive(true);
        }

        else
        {
            if (PlayerPrefs.GetInt("mode")==0)
            {
                

                SceneManager.LoadScene("GamePlay");
            }
            else
            {
                

                SceneManager.LoadScene("GamePlay 1");
            }
        }

    }

    // MoreGame Click...........
    public void MoreGame()
    {
        click.Play();
        AndroidModel.AdShowVideoAd();
    }

    public void RateUs()// RATE US,Click............
    {
        click.Play();
		AndroidModel.AdShowVideoAd();

    }
  
    // Game Quit .......................................
    public void Quit()
    {
		Adds.instance.ShowUnityAd ();
        click.Play();
        QuitDialog.SetActive(true);
    }
   
    public void QuitYes()
    {
        click.Play();
        // Application.Quit has no effect when running in the editor.
        Application.Quit();
    }

    public void QuitNo()
    {
        click.Play();
        QuitDialog.SetActive(false);
    }

    // Update is called once per frame
    void Update () {
        
	}
}

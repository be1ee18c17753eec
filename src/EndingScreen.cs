/*
 * Drives the result screen shown after a level ends. Awake shows a banner, then reads winorretry
 * (0 after a failure, 1 after a win). It switches between the retry and next-level buttons and
 * images and tries one interstitial from a chain of ad providers. The button handlers play a click
 * when SoundOnOff is 0 and then load the next scene. The handlers that leave for the menus set
 * DestroyBackground so the persistent music object removes itself.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using admob;
using Heyzap;
using StartApp;

public class EndingScreen : MonoBehaviour {

    /// <summary>
    /// tryBtn and imageFailed show after a failure, nextBtn and imageComplete after a win.
    /// loadImage is switched on by each navigation button.
    /// </summary>
    public GameObject tryBtn,nextBtn,loadImage,imageFailed,imageComplete;
    public AudioSource button;

    bool adShown;

    /// <summary>
    /// Static, so the true set by NextLevel outlives this screen's scene.
    /// </summary>
    public static bool openLevelList = false;

    // Use this for initialization
    void Awake () {
        // The banner is requested before the branch, so both the win and the failure screens show
        // it.
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        if (PlayerPrefs.GetInt("winorretry") == 0)
        {
            tryBtn.SetActive(true);
            nextBtn.SetActive(false);
            imageFailed.SetActive(true);
            imageComplete.SetActive(false);
            // adShown limits this screen instance to one interstitial attempt.
            if (adShown == false)
            {

                // After a failure the providers are tried in the order HZInterstitialAd,
                // Advertisement, Admob. StartAppWrapper is the final fallback, which loads and
                // shows without a readiness check.
                if (HZInterstitialAd.IsAvailable())
                {
                    HZInterstitialAd.fetch();
                    HZInterstitialAd.show();
                }
				else if (Advertisement.IsReady())
				{
					Advertisement.Show();
				}

                else if (Admob.Instance().isInterstitialReady())
                {
                    Admob.Instance().showInterstitial();
                    // Requests the next Admob interstitial right after showing this one, so a
                    // later screen can find it ready.
                    Admob.Instance().loadInterstitial();
                }

                else
                {
                    StartAppWrapper.loadAd();
                    StartAppWrapper.showAd();
                }

                adShown = true;
            }
        }
        else if(PlayerPrefs.GetInt("winorretry") == 1)
        {
            tryBtn.SetActive(false);
            nextBtn.SetActive(true);
            imageFailed.SetActive(false);
            imageComplete.SetActive(true);
            if (adShown == false)
            {
                // A win tries Advertisement before HZInterstitialAd; the rest of the chain matches
                // the failure case.
                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                else if (HZInterstitialAd.IsAvailable())
                {
                    HZInterstitialAd.fetch();
                    HZInterstitialAd.show();
                }

                else if (Admob.Instance().isInterstitialReady())
                {
                    Admob.Instance().showInterstitial();
                    Admob.Instance().loadInterstitial();
                }

                else
                {
                    StartAppWrapper.loadAd();
                    StartAppWrapper.showAd();
                }

                adShown = true;
            }
        }
	}

    private void Update()
    {
        // On Android the back button arrives as escape, so it returns to StartScreen and flags the
        // music object for removal.
        if (Input.GetKey("escape"))
        {
            PlayerPrefs.SetInt("DestroyBackground", 1);
            SceneManager.LoadScene("StartScreen");
        }
    }

    public void MainMenu() {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        PlayerPrefs.SetInt("DestroyBackground", 1);
        SceneManager.LoadScene("Loading");
        loadImage.SetActive(true);
    }

    public void TryAgain() {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        // Reloads Game without touching levelNumb, so the same level is replayed.
        SceneManager.LoadScene("Game");
        loadImage.SetActive(true);
    }

    public void NextLevel()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        PlayerPrefs.SetInt("DestroyBackground", 1);
        SceneManager.LoadScene("StartScreen");
        loadImage.SetActive(true);
        // Set after the load request; being static, it keeps its value when StartScreen replaces
        // this scene.
        openLevelList = true;
    }

    public void FireFighter() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fire.rescue.operation");
    }

    public void BusSimu() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bus.city.sim");
    }



}

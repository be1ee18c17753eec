/*
 * In-game pause and quit controls. Start shows a small banner, and Escape freezes time and opens
 * QuitCanvas. pause shows an interstitial once per scene instance, freezes time and swaps
 * RCCCanvas for pauseCanvas, which Resume reverses. Every path that leaves the scene sets
 * Time.timeScale back to 1 before loading, because the frozen scale would otherwise carry into the
 * next scene.
 */
using UnityEngine;
using Heyzap;
using admob;
using StartApp;
using UnityEngine.Advertisements;

public class PauseSetting : MonoBehaviour 
{
	public Canvas RCCCanvas;
	
	public Canvas pauseCanvas;
	public Canvas QuitCanvas;

	public AudioSource button;
	private bool adShown = false;
	void Update()
	{
		if (Input.GetKey(KeyCode.Escape))
		{
			Time.timeScale = 0;
			QuitCanvas.enabled = true;
			Admob.Instance ().showBannerRelative (AdSize.MediumRectangle, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
		}
	}

	void Start()
	{
		Admob.Instance ().showBannerRelative (AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
	}
	public void pause()
	{
		if (adShown == false)
		{
			// Here Unity Ads is tried first, then Heyzap, then AdMob, and finally StartApp.
			// adShown keeps later pauses in the same scene from repeating this block.
			if (Advertisement.IsReady ()) {
				Advertisement.Show ();
			} else if(HZInterstitialAd.IsAvailable())
			{
				HZInterstitialAd.fetch();
				HZInterstitialAd.show();
			}
			else if(Admob.Instance().isInterstitialReady())
			{
				Admob.Instance ().showInterstitial ();
				Admob.Instance ().loadInterstitial ();
			}
			else
			{
				StartAppWrapper.loadAd();
				StartAppWrapper.showAd();
			}
			Admob.Instance ().showBannerRelative (AdSize.MediumRectangle, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
			adShown = true;
		}
		if(PlayerPrefs.GetInt ("SoundOnOff") == 0)
		{
			button.Play();
		}
		Time.timeScale = 0;
		RCCCanvas.enabled = false;
		pauseCanvas.enabled = true;
	}

	public void Restart()
	{
		if(PlayerPrefs.GetInt ("SoundOnOff") == 0)
		{
			button.Play();
		}
		Time.timeScale = 1;
		// Reloading the current scene restarts the same "levelNumb", and GameManagement.Awake sets
		// the timer back to 120.
		Application.LoadLevel (Application.loadedLevel);
	}

	public void Resume()
	{
		if(PlayerPrefs.GetInt ("SoundOnOff") == 0)
		{
			button.Play();
		}
		Time.timeScale = 1;
		RCCCanvas.enabled = true;
		pauseCanvas.enabled = false;
		Admob.Instance ().showBannerRelative (AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
	}

	public void MainMenu()
	{
		if(PlayerPrefs.GetInt ("SoundOnOff") == 0)
		{
			button.Play();
		}
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("DestroyBackground", 1);
		Application.LoadLevel("Loading");
	}
	public void YesBtn()
	{
		if(PlayerPrefs.GetInt ("SoundOnOff") == 0)
		{
			button.Play();
		}
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("DestroyBackground", 1);
		Application.LoadLevel("StartScreen");
	}
	public void NoBtn()
	{
		if(PlayerPrefs.GetInt ("SoundOnOff") == 0)
		{
			button.Play();
		}
		// Closing the quit prompt keeps time frozen if the pause menu is still open beneath it,
		// and resumes time otherwise.
		Time.timeScale = pauseCanvas.enabled ? 0 : 1;
		QuitCanvas.enabled = false;
		Admob.Instance ().showBannerRelative (AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
	}

	public void CityCAr()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.taxi.driving");
	}
}

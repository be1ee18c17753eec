/*
 * Level-select menu: Start unlocks buttons up to the saved progress, and levels(i) stores the
 * chosen level, shows a loading canvas, loads the "Game" scene and shows ads.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;
using StartApp;

public class LevelSetting : MonoBehaviour {

	private static int levelNumb;
	private static int lockNumb;

	public Canvas loadingScreen;
	public GameObject[] btn;
	public GameObject[] loc;

	public AudioSource button;

	void Start()
	{
		// "lockNumb" never drops below the current "levelNumb", so progress saved by a win is
		// kept.
		if (PlayerPrefs.GetInt ("lockNumb") < PlayerPrefs.GetInt ("levelNumb")) {
			PlayerPrefs.SetInt ("lockNumb", PlayerPrefs.GetInt ("levelNumb"));
		}
		// Unlocks the first lockNumb − 1 entries; for example, lockNumb 5 enables btn[0] to btn[3]
		// and hides loc[0] to loc[3]. A value of 0 or 1 unlocks none, and both arrays need at
		// least lockNumb − 1 entries.
		for (int i = 0; i < PlayerPrefs.GetInt("lockNumb")-1; i++) {
			btn[i].GetComponent<Button> ().interactable = true;
			loc [i].SetActive (false);
		}
	}

	public void levels(int i)
	{
		if(PlayerPrefs.GetInt ("SoundOnOff") == 0)
		{
			button.Play();
		}
		PlayerPrefs.SetInt ("levelNumb", i);
		loadingScreen.enabled = true;
		Application.LoadLevel ("Game");
		if(Admob.Instance().isInterstitialReady())
		{
			Admob.Instance ().showInterstitial ();
		}
		else
		{
			StartAppWrapper.loadAd();
			StartAppWrapper.showAd();
		}
		Admob.Instance ().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_CENTER, 0, "defaultBanner");
	}
}

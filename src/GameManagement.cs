/*
 * Sets up and times one play session of the level stored in PlayerPrefs under "levelNumb", for
 * levels 1 to 20, where level n and level n + 10 share the same layout. Awake runs first: it
 * chooses between FirstTen and SecondTen, starts a 120-second countdown, and either instantiates
 * the level's vehicles at fixed poses or activates and poses the prebuilt "simple" group with a
 * chosen set of children. Update then counts the timer down each frame and shows it as mm:ss. It
 * plays a spoken cue early in the run and, once time runs out, shows ads and loads the "TryAgain"
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Heyzap;
using admob;
using StartApp;
using UnityEngine.Advertisements;

public class GameManagement : MonoBehaviour
{
	public GameObject jeep;
	public GameObject cougar;
	public GameObject Buffalo;
	public GameObject movelessjeep;
	public GameObject movelessCougar;
	public GameObject movelessBuffalo;
	public GameObject movelessTrailer;
	public GameObject simple;
	public GameObject SimpleBuffalo;
	public GameObject SimpleCougar;
	public GameObject SimpleJeep;
	public GameObject SimpleCougar2;

	public Text timing;
	/// <summary>
	/// Seconds left in the level. It is set only in Awake, so a level number outside 1 to 20 leaves
	/// it at 0 and the very first Update already ends the run.
	/// </summary>
	private float timer;
	private int minutes;
	private int seconds;

	public AudioSource yesSir;
	public AudioSource OneTwo;
	public AudioSource LeftRight;

	public GameObject locker1;
	public GameObject locker2a;
	public GameObject locker2b;
	private bool adShown = false;

	public GameObject FirstTen;
	public GameObject SecondTen;

	public GameObject CrashImage;
	public GameObject CrashText;

	void Update ()
	{
		print(PlayerPrefs.GetInt ("levelNumb"));
		timer -= Time.deltaTime;
		// Worked example: with 95.4 s left, minutes is (int)(95.4 / 60) = 1 and seconds is
		// (int)(95.4 % 60) = 35, so the label reads "01:35". Both casts truncate toward zero.
		minutes = (int)(timer / 60f);
		seconds = (int)(timer % 60f);
		timing.text = minutes.ToString("00") + ":"  + seconds.ToString("00");

		if (timer <= 1)
		{
			// adShown keeps the interstitial and banner to one showing per scene instance. Networks
			// are tried in the order Heyzap, Unity Ads, AdMob, with StartApp used when none
			// reports ready.
			if (adShown == false)
			{
				if(HZInterstitialAd.IsAvailable())
				{
					HZInterstitialAd.fetch();
					HZInterstitialAd.show();
				}
				else if (Advertisement.IsReady ()) {
					Advertisement.Show ();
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
				// The native banner is requested whichever interstitial branch ran above.
				Admob.Instance().showNativeBannerRelative(new AdSize(280,250), AdPosition.BOTTOM_LEFT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "Native3");
				adShown = true;
			}
			// Running out of time counts as a loss, so "winorretry" is written as 0 before
			// "TryAgain" loads. This is the same key LoaderDetect sets to 1 on a win.
			PlayerPrefs.SetInt ("winorretry",0);
			Application.LoadLevel("TryAgain");
		}
		// The cue window is timer between 102 and 108, which is 12 to 18 seconds after the
		// 120-second start, and it applies only while "SoundOnOff" is 0. Checking isPlaying keeps
		// the clip from restarting on every frame inside the window.
		if((timer > 102 && timer < 108) && (PlayerPrefs.GetInt ("SoundOnOff") == 0))
		{
			// The cue follows the level's place within its group of ten: 1, 4, 7 and 10 get
			// yesSir, 2, 5 and 8 get OneTwo, and 3, 6 and 9 get LeftRight. The later branches
			// repeat this pattern for 11 to 20, and any other level plays nothing.
			if(PlayerPrefs.GetInt ("levelNumb") == 1 || PlayerPrefs.GetInt ("levelNumb") == 4 || PlayerPrefs.GetInt ("levelNumb") == 7 || PlayerPrefs.GetInt ("levelNumb") == 10)
			{
				if(yesSir.isPlaying == false)
				{
					yesSir.Play();
				}
			}
			else if(PlayerPrefs.GetInt ("levelNumb") == 2 || PlayerPrefs.GetInt ("levelNumb") == 5 || PlayerPrefs.GetInt ("levelNumb") == 8)
			{
				if(OneTwo.isPlaying == false)
				{
					OneTwo.Play();
				}
			}
			else if(PlayerPrefs.GetInt ("levelNumb") == 3 || PlayerPrefs.GetInt ("levelNumb") == 6 || PlayerPrefs.GetInt ("levelNumb") == 9)
			{
				if(LeftRight.isPlaying == false)
				{
					LeftRight.Play();
				}
			}
			else if(PlayerPrefs.GetInt ("levelNumb") == 11 || PlayerPrefs.GetInt ("levelNumb") == 14 || PlayerPrefs.GetInt ("levelNumb") == 17  || PlayerPrefs.GetInt ("levelNumb") == 20)
			{
				if(yesSir.isPlaying == false)
				{
					yesSir.Play();
				}
			}
			else if(PlayerPrefs.GetInt ("levelNumb") == 12 || PlayerPrefs.GetInt ("levelNumb") == 15 || PlayerPrefs.GetInt ("levelNumb") == 18)
			{
				if(OneTwo.isPlaying == false)
				{
					OneTwo.Play();
				}
			}
			else if(PlayerPrefs.GetInt ("levelNumb") == 13 || PlayerPrefs.GetInt ("levelNumb") == 16 || PlayerPrefs.GetInt ("levelNumb") == 19)
			{
				if(LeftRight.isPlaying == false)
				{
					LeftRight.Play();
				}
			}
		}
	}
	
	void Awake ()
	{
		// Levels up to 10, including 0 or negative values, show FirstTen; every level above 10
		// shows SecondTen.
		if (PlayerPrefs.GetInt ("levelNumb") <= 10) {
			FirstTen.SetActive (true);
			SecondTen.SetActive (false);
		} else if (PlayerPrefs.GetInt ("levelNumb") > 10) {
			FirstTen.SetActive (false);
			SecondTen.SetActive (true);
		}
		print ("Level Numb "+PlayerPrefs.GetInt ("levelNumb"));
		// Levels 1, 3, 4, 6, 7 and 9, and their +10 twins, build the scene with Instantiate,
		// placing movelessTrailer and vehicle prefabs at fixed positions and rotations. Levels 2,
		// 5, 8 and 10 instead reuse the scene's "simple" object.
		if (PlayerPrefs.GetInt ("levelNumb") == 1 || PlayerPrefs.GetInt ("levelNumb") == 11) {
			// All twenty levels use the same 120-second limit, which drives both the countdown and
			// the voice-cue window in Update.
			timer = 120f;
			Instantiate (movelessTrailer, new Vector3 (-16.372f, 0.029f, 137.24f), Quaternion.Euler (0, 161.732f, 0));
			Instantiate (jeep, new Vector3 (-68f, 0.42f, 206.24f), Quaternion.Euler (0, 180f, 0));


		} else if (PlayerPrefs.GetInt ("levelNumb") == 2 || PlayerPrefs.GetInt ("levelNumb") == 12) {
			// Each "simple" level turns off locker1 and switches on a level-specific set of Simple
			// vehicles. It then moves "simple" to a trailer pose used by another level: level 2
			// and 8 reuse level 1's pose, level 5 reuses level 3's, and level 10 reuses level 9's.
			timer = 120f;
			locker1.SetActive (false); 
			// Levels 2 and 8 hide locker2a, while levels 5 and 10 hide locker2b.
			locker2a.SetActive (false);
			// Level 2 enables SimpleJeep and SimpleCougar, level 5 enables SimpleBuffalo and
			// SimpleJeep, level 8 enables SimpleBuffalo and SimpleCougar2, and level 10 enables
			// none of them.
			SimpleBuffalo.SetActive (false);
			SimpleJeep.SetActive (true);
			SimpleCougar.SetActive (true);
			SimpleCougar2.SetActive (false);
			simple.SetActive (true);
			simple.transform.position = new Vector3 (-16.372f, 0.029f, 137.24f);
			simple.transform.rotation = Quaternion.Euler (0, 161.732f, 0);
			// CrashImage and CrashText appear only in the levels that use "simple".
			CrashImage.SetActive (true);
			CrashText.SetActive (true);

		} 
		else if (PlayerPrefs.GetInt ("levelNumb") == 3 || PlayerPrefs.GetInt ("levelNumb") == 13)
		{
			timer = 120f;
			Instantiate(movelessTrailer, new Vector3(-51.9f, 0.029f, -54.5f), Quaternion.Euler(0,272.87f,0));
			Instantiate(movelessjeep, new Vector3(-47.41f, 1.92f, -55.09f), Quaternion.Euler(0, 272.87f, 0));
			Instantiate(cougar, new Vector3(-41.27f, 1.81f, -55.88f), Quaternion.Euler(0.82f, 275.114f, 354.49f));
		}
		else if (PlayerPrefs.GetInt ("levelNumb") == 4 || PlayerPrefs.GetInt ("levelNumb") == 14)
		{
			timer = 120f;
			Instantiate(movelessTrailer, new Vector3(-51.9f, 0.029f, -54.5f), Quaternion.Euler(0f,272.87f,0));
			Instantiate(jeep, new Vector3(-47.3f, 0f, -112.9f), Quaternion.Euler(-0.0002f, 272.87f, 1.539f));
		}
		else if (PlayerPrefs.GetInt ("levelNumb") == 5 ||  PlayerPrefs.GetInt ("levelNumb") == 15)
		{
			timer = 120f;
			locker1.SetActive(false); locker2b.SetActive(false);
			SimpleBuffalo.SetActive (true);
			SimpleJeep.SetActive (true);
			SimpleCougar.SetActive (false);
			SimpleCougar2.SetActive (false);
			simple.SetActive (true);
			simple.transform.position = new Vector3(-51.9f, 0.029f, -54.5f);
			simple.transform.rotation = Quaternion.Euler(0f,272.87f,0);
			CrashImage.SetActive (true);
			CrashText.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("levelNumb") == 6 || PlayerPrefs.GetInt ("levelNumb") == 16) 
		{
			timer = 120f;
			Instantiate (movelessTrailer, new Vector3 (77.18f, 0.36f, 177.35f), Quaternion.Euler (0, 90, 0));
			Instantiate (movelessjeep, new Vector3 (73.68f, 2.19f, 178.1f), Quaternion.Euler (0, 90, 0));
			Instantiate (Buffalo, new Vector3 (67.2f, 2.09f, 178.33f), Quaternion.Euler (0, 90, 0));
		}
		else if (PlayerPrefs.GetInt ("levelNumb") == 7 || PlayerPrefs.GetInt ("levelNumb") == 17) 
		{
			timer = 120f;
			Instantiate (movelessTrailer, new Vector3 (77.18f, 0f, 177.35f), Quaternion.Euler (0, 90, 0));
			Instantiate (cougar, new Vector3 (16.2f, 0.1f, 181.31f), Quaternion.Euler (0, 90, 0));
		}
		else if (PlayerPrefs.GetInt ("levelNumb") == 8 || PlayerPrefs.GetInt ("levelNumb") == 18) 
		{
			timer = 120f;
			locker1.SetActive (false); 
			locker2a.SetActive (false);
			SimpleBuffalo.SetActive (true);
			SimpleJeep.SetActive (false);
			SimpleCougar.SetActive (false);
			SimpleCougar2.SetActive (true);
			simple.SetActive (true);
			simple.transform.position = new Vector3 (-16.372f, 0.029f, 137.24f);
			simple.transform.rotation = Quaternion.Euler (0, 161.732f, 0);
			CrashImage.SetActive (true);
			CrashText.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("levelNumb") == 9 || PlayerPrefs.GetInt ("levelNumb") == 19) 
		{
			timer = 120f;
			Instantiate(movelessTrailer, new Vector3(80f, 0f, -107f), Quaternion.Euler(0,90f,0));
			Instantiate(movelessCougar, new Vector3(76.56f, 1.95f, -106.7f), Quaternion.Euler(0, 90f, 0));
			Instantiate(Buffalo, new Vector3(69.69f, 1.77f, -106.29f), Quaternion.Euler(0, 90f, 0));
		}
		else if (PlayerPrefs.GetInt ("levelNumb") == 10 || PlayerPrefs.GetInt ("levelNumb") == 20)
		{
			timer = 120f;
			locker1.SetActive(false); locker2b.SetActive(false);
			SimpleBuffalo.SetActive (false);
			SimpleJeep.SetActive (false);
			SimpleCougar.SetActive (false);
			SimpleCougar2.SetActive (false);
			simple.SetActive (true);
			simple.transform.position = new Vector3(80f, 0f, -107f);
			simple.transform.rotation = Quaternion.Euler(0f,90f,0);
			CrashImage.SetActive (true);
			CrashText.SetActive (true);
		}
	}

}

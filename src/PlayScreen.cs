/*
 * Start-screen menu that switches among the loading, start, level and quit canvases. It owns the
 * sound setting kept in PlayerPrefs as "SoundOnOff", where 0 means on and 1 means off. Start syncs
 * the sound icons, shows a banner and opens either the level list or the start canvas. The buttons
 * move between canvases, toggle sound, quit the app or open store pages.
 */
using UnityEngine;
using admob;
using StartApp;

public class PlayScreen : MonoBehaviour
{
	public Canvas StartCanvas;
	public Canvas LevelCanvas;
	public Canvas LoadingCanvas;
	public Canvas QuitCanvas;
	static int SoundOnOff = 0;
	public AudioSource button;
	public GameObject soundon;
	public GameObject soundoff;

	void Start()
	{
		SoundOnOff = 0;
		// Writing the read value back stores the key, as 0 if it was missing, because GetInt
		// returns 0 for an absent key.
		PlayerPrefs.SetInt ("SoundOnOff", PlayerPrefs.GetInt ("SoundOnOff"));
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0)
		{
			soundon.SetActive(true);
			soundoff.SetActive(false);
		}
		else if (PlayerPrefs.GetInt ("SoundOnOff") == 1) 
		{
			soundon.SetActive(false);
			soundoff.SetActive(true);
		}
		Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
		// When EndingScreen.openLevelList is set, the level list opens directly. Clearing it keeps
		// later visits on the start screen.
		if(EndingScreen.openLevelList)
		{
			LevelCanvas.enabled = true;
			EndingScreen.openLevelList = false;
		}
		else
		{
			// Only StartCanvas stays visible after this branch, since ShowStartCanvas hides
			// LoadingCanvas again in the same call.
			LoadingCanvas.enabled = true;
			StartCanvas.enabled = false;
			LevelCanvas.enabled = false;
			QuitCanvas.enabled = false;
			ShowStartCanvas ();
		}
	}
	
	void Update ()
	{
		// Escape leaves only the quit prompt visible. NoBtn then returns to the start canvas,
		// whatever was showing before.
		if (Input.GetKey(KeyCode.Escape))
		{
			LoadingCanvas.enabled = false;
			StartCanvas.enabled = false;
			LevelCanvas.enabled = false;
			QuitCanvas.enabled = true;
		}
	}
	
	void ShowStartCanvas()
	{
		LoadingCanvas.enabled = false;
		StartCanvas.enabled = true;
	}

	public void YesBtn()
	{
		if(PlayerPrefs.GetInt ("SoundOnOff") == 0)
		{
			button.Play();
		}
		Application.Quit();
	}
	
	public void NoBtn()
	{
		if(PlayerPrefs.GetInt ("SoundOnOff") == 0)
		{
			button.Play();
		}
		QuitCanvas.enabled = false;
		StartCanvas.enabled = true;
	}
	public void play()
	{
		if(PlayerPrefs.GetInt ("SoundOnOff") == 0)
		{
			button.Play();
		}
		StartCanvas.enabled = false;
		LevelCanvas.enabled = true;

	}

	public void backBtn()
	{
		if(PlayerPrefs.GetInt ("SoundOnOff") == 0)
		{
			button.Play();
		}
		StartCanvas.enabled = true;
		LevelCanvas.enabled = false;
		
	}

	public void MoreGames()
	{
		if(PlayerPrefs.GetInt ("SoundOnOff") == 0)
		{
			button.Play();
		}
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	
	public void soud()
	{
		// The click plays only when turning sound off, before the switch; turning sound back on is
		// silent. Stored values other than 0 or 1 change nothing.
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0)
		{
			button.Play();
			soundon.SetActive(false);
			soundoff.SetActive(true);
			PlayerPrefs.SetInt ("SoundOnOff" , 1);
		}
		else if (PlayerPrefs.GetInt ("SoundOnOff") == 1)
		{
			soundon.SetActive(true);
			soundoff.SetActive(false);
			PlayerPrefs.SetInt ("SoundOnOff" , 0);
		}
	}
	public void Rate()
	{
		if(PlayerPrefs.GetInt ("SoundOnOff") == 0)
		{
			button.Play();
		}
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.truck.driver");
	}
	public void ParkingPlay()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.car.parking");
	}
}

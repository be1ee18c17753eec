/*
 * Keeps a background music source alive across scene loads and, every frame, starts or stops it
 * from the SoundOnOff preference.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackAudio : MonoBehaviour
{
    AudioSource au;

    private static int DestroyBackground;

    // Use this for initialization
    void Start ()
    {
        au = GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Other screens set DestroyBackground to 1 to remove this object; the flag is cleared here
        // so it acts once.
        if (PlayerPrefs.GetInt("DestroyBackground") == 1)
        {
            Destroy(this.gameObject);
            PlayerPrefs.SetInt("DestroyBackground", 0);
        }
        DontDestroyOnLoad(this.gameObject);

        // SoundOnOff 0 resumes playback only when stopped, so the track is not restarted every
        // frame; 1 stops it, and any other value changes nothing.
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            au.playOnAwake = true;
            if (au.isPlaying == false)
            {
                au.Play();
            }
        }
        else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
        {
            au.playOnAwake = false;
            au.Stop();
        }
    }
}

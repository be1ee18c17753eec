using UnityEngine;
using UnityEngine.UI;

public class Destroyer : MonoBehaviour {
    
    bool adShown;

    int i;
    public Text Crash;
    // Use this for initialization
    void Start () {
        i = 0;
	}

    /// <summary>
    /// Each crash adds 20% to the crash display. The stage fails on the fifth crash (i = 5, shown
    /// as 100%).
    /// </summary>
    void OnCollisionEnter(Collision other) {
        // Objects tagged "Never" are ignored entirely and never count as a crash.
        if(other.gameObject.tag != "Never")
        {
        // Hitting an "onedestroy" object fails the stage at once, whatever the count.
        if (other.gameObject.tag == "onedestroy") {
            AdsFunc();
            return;
        }
            i++;
            Crash.text = (i*20).ToString() + "%";
        if (i > 4)
        {
            AdsFunc();
        }
        }
    }

    void AdsFunc() {
        // A "winorretry" of 0 tells the result screen to show the failed layout.
        PlayerPrefs.SetInt("winorretry", 0);
        UnityEngine.SceneManagement.SceneManager.LoadScene("TryAgain");
    }
}

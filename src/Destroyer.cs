using UnityEngine;
using UnityEngine.UI;

public class Destroyer : MonoBehaviour {
    
    bool adShown;

    int crashes;
    public Text Crash;
    // Use this for initialization
    void Start () {
        crashes = 0;
	}

    /// <summary>
    /// Each crash adds 20% to the crash display. The stage fails on the fifth crash (crashes = 5,
    /// shown as 100%).
    /// </summary>
    void OnCollisionEnter(Collision other) {
        // Objects tagged "Never" are ignored entirely and never count as a crash.
        if(other.gameObject.tag != "Never")
        {
        // Hitting an "onedestroy" object fails the stage at once, whatever the count.
        if (other.gameObject.tag == "onedestroy") {
            FailLevel();
            return;
        }
            crashes++;
            Crash.text = (crashes*20).ToString() + "%";
        if (crashes > 4)
        {
            FailLevel();
        }
        }
    }

    void FailLevel() {
        // A "winorretry" of 0 tells the result screen to show the failed layout.
        PlayerPrefs.SetInt("winorretry", 0);
        UnityEngine.SceneManagement.SceneManager.LoadScene("TryAgain");
    }
}

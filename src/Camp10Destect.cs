/*
 * Finishes levels 10 and 20. When a Player-tagged collider enters this trigger on either level,
 * FinishLevel is scheduled two seconds later and reads levelNumb again when it runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Camp10Destect : MonoBehaviour {

    bool adShown;
   

    void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "Player" && PlayerPrefs.GetInt("levelNumb") == 10) {

            Invoke("FinishLevel",2);
        }
        else if (other.gameObject.tag == "Player" && PlayerPrefs.GetInt("levelNumb") == 20)
        {

            Invoke("FinishLevel", 2);
        }
    }


    void FinishLevel()
    {
        // Level 10 moves on to 11 and shows TryAgain as a win. Level 20 keeps its number, flags
        // the music object for removal and returns to StartScreen. Any other value at that moment
        // does nothing.
        if (PlayerPrefs.GetInt("levelNumb") == 10)
        {
            PlayerPrefs.SetInt("levelNumb", PlayerPrefs.GetInt("levelNumb") + 1);
            PlayerPrefs.SetInt("winorretry", 1);
            SceneManager.LoadScene("TryAgain");
        }
        else if(PlayerPrefs.GetInt("levelNumb") == 20)
        {
            PlayerPrefs.SetInt("levelNumb", PlayerPrefs.GetInt("levelNumb"));
            PlayerPrefs.SetInt("DestroyBackground",1);
            SceneManager.LoadScene("StartScreen");
        }

    }
   

}

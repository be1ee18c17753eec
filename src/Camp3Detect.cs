/*
 * When a Player-tagged collider enters this trigger on level 2 or 12, FinishLevel runs two seconds
 * later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Camp3Detect : MonoBehaviour {

    bool adShown;
   

    void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "Player" && PlayerPrefs.GetInt("levelNumb") == 2) {

            Invoke("FinishLevel",2);
        }
        else if (other.gameObject.tag == "Player" && PlayerPrefs.GetInt("levelNumb") == 12)
        {

            Invoke("FinishLevel", 2);
        }
    }


    void FinishLevel()
    {
        // Raises levelNumb by one (2→3, 12→13) and marks winorretry as a win before TryAgain
        // loads.
        PlayerPrefs.SetInt("levelNumb", PlayerPrefs.GetInt("levelNumb") + 1);
        PlayerPrefs.SetInt("winorretry", 1);
        SceneManager.LoadScene("TryAgain");
    }
   

}

/*
 * A Player-tagged collider entering on level 5 or 15 schedules, two seconds later, a level advance
 * and a load of the TryAgain scene.
 */
using UnityEngine;

public class camp2Detect : MonoBehaviour {

	private bool adShown;

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player" && PlayerPrefs.GetInt("levelNumb") == 5 ){
			Invoke("FinishLevel", 2.0f);
		} 
		else if(other.gameObject.tag == "Player" && PlayerPrefs.GetInt("levelNumb") == 15 ){
			Invoke("FinishLevel", 2.0f);
		}
		
	}
	void FinishLevel(){
		
		// Level 5 becomes 6, and 15 becomes 16.
		PlayerPrefs.SetInt("levelNumb", PlayerPrefs.GetInt("levelNumb") + 1);
		PlayerPrefs.SetInt("winorretry", 1);
		Application.LoadLevel("TryAgain");
	}
}

/*
 * A Player-tagged collider entering on level 8 or 18 schedules, two seconds later, a level advance
 * and a load of the TryAgain scene.
 */
using UnityEngine;

public class camp8Detect : MonoBehaviour {

	private bool adShown;
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player" && PlayerPrefs.GetInt("levelNumb") == 8 ){
			Invoke("FinishLevel", 2.0f);
		} 
		else if(other.gameObject.tag == "Player" && PlayerPrefs.GetInt("levelNumb") == 18 ){
			Invoke("FinishLevel", 2.0f);
		}
		
	}
	void FinishLevel(){
		
		// Level 8 becomes 9, and 18 becomes 19.
		PlayerPrefs.SetInt("levelNumb", PlayerPrefs.GetInt("levelNumb") + 1);
		PlayerPrefs.SetInt("winorretry", 1);
		Application.LoadLevel("TryAgain");
	}
}

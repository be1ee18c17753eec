/*
 * On levels 3 and 13, a "body_1" entering this trigger destroys the Jeep-tagged object and its own
 * parent, then spawns a cougar and a jeep at fixed poses; a "LandRover_1" entering advances the
 * saved level and loads the TryAgain scene.
 */
using UnityEngine;

public class UnloadTruck : MonoBehaviour {

	public GameObject jeep;
	public GameObject cougar;
	public GameObject MoveLessJeep;
	public GameObject MoveLessCougar;
	private bool adShown;

	void OnTriggerEnter(Collider other){
		print (other.gameObject.name);
		
		if (other.gameObject.name == "body_1") {
			if(PlayerPrefs.GetInt("levelNumb") == 3 || PlayerPrefs.GetInt("levelNumb") == 13){
				Destroy(GameObject.FindGameObjectWithTag("Jeep"));
				Destroy(other.gameObject.transform.parent.gameObject);
				Instantiate(MoveLessCougar, new Vector3(-95.39f, 0.0309f, -114f), Quaternion.Euler(0, 265.89f, 0));
				Instantiate(jeep, new Vector3(-47.41f, 1.92f, -55.09f), Quaternion.Euler(0, 272.87f, 0));
			}
		}
		if (other.gameObject.name == "LandRover_1") {
			if(PlayerPrefs.GetInt("levelNumb") == 3 || PlayerPrefs.GetInt("levelNumb") == 13){
				// Level 3 becomes 4, and 13 becomes 14.
				PlayerPrefs.SetInt("levelNumb", PlayerPrefs.GetInt("levelNumb") + 1);
				PlayerPrefs.SetInt("winorretry", 1);
				Application.LoadLevel("TryAgain");
			}
		}
	}

}

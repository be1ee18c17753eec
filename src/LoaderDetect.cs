/*
 * Watches a trigger volume and drives the two-stage levels 1, 4 and 7 and their twins 11, 14 and
 * 17, telling vehicles apart by the name of the collider's GameObject. In each of these levels,
 * the first vehicle to arrive is destroyed through its parent chain and replaced by a motionless
 * copy at the trigger, and a second drivable vehicle is spawned. When that second vehicle arrives,
 * "levelNumb" is raised by one, "winorretry" is set to 1 and "TryAgain" is loaded.
 */
using UnityEngine;
using Heyzap;
using admob;
using StartApp;
using UnityEngine.Advertisements;

public class LoaderDetect : MonoBehaviour
{
	public GameObject jeep;
	public GameObject cougar;
	public GameObject MoveLessJeep;
	public GameObject MoveLessCougar;
	public GameObject Buffalo;
	private bool adShown = false;

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "LandRover_1") {
			if (PlayerPrefs.GetInt ("levelNumb") == 1 || PlayerPrefs.GetInt ("levelNumb") == 11) {
				// For levels 1 and 11, the collider sits two levels below the vehicle root, so its
				// grandparent is destroyed. Level 7's body_1 case below removes only the parent.
				Destroy (other.gameObject.transform.parent.gameObject.transform.parent.gameObject);
				Instantiate (MoveLessJeep, new Vector3 (-17.02f, 1.88f, 141.48f), Quaternion.Euler (0, 161.732f, 0));
				Instantiate (cougar, new Vector3 (-68f, 0.42f, 206.24f), Quaternion.Euler (0, 180f, 0));
			}
		}
		if (other.gameObject.name == "body_1") {
			if (PlayerPrefs.GetInt ("levelNumb") == 1 || PlayerPrefs.GetInt ("levelNumb") == 11) {
				// On a win the level number advances, for example from 11 to 12. The next "Game"
				// load then starts the following level, and LevelSetting raises "lockNumb" to
				// match.
				PlayerPrefs.SetInt ("levelNumb", PlayerPrefs.GetInt ("levelNumb") + 1);
				PlayerPrefs.SetInt ("winorretry", 1);
				Application.LoadLevel ("TryAgain");
			}
		}
		if (other.gameObject.name == "LandRover_1") {
			if (PlayerPrefs.GetInt ("levelNumb") == 4 || PlayerPrefs.GetInt ("levelNumb") == 14) {
				Destroy (other.gameObject.transform.parent.gameObject.transform.parent.gameObject);
				Instantiate (MoveLessJeep, new Vector3 (-47.45f, 1.88f, -55.57f), Quaternion.Euler (0, 272.343f, 0));
				Instantiate (Buffalo, new Vector3 (-46.96f, 0f, -106.12f), Quaternion.Euler (-0.0002f, 272.87f, 1.539f));
			}
		}
		if (other.gameObject.name == "mrap_buffalo_veh_1") {
			if (PlayerPrefs.GetInt ("levelNumb") == 4 || PlayerPrefs.GetInt ("levelNumb") == 14) {
				PlayerPrefs.SetInt ("levelNumb", PlayerPrefs.GetInt ("levelNumb") + 1);
				PlayerPrefs.SetInt ("winorretry", 1);
				Application.LoadLevel ("TryAgain");
			}
		}
		if (other.gameObject.name == "body_1") {
			if (PlayerPrefs.GetInt ("levelNumb") == 7 || PlayerPrefs.GetInt ("levelNumb") == 17) {
				Destroy (other.gameObject.transform.parent.gameObject);
				Instantiate (MoveLessCougar, new Vector3 (73.68f, 2.19f, 178.1f), Quaternion.Euler (0, 90f, 0));
				Instantiate (Buffalo, new Vector3 (16.2f, 0.1f, 175.3f), Quaternion.Euler (0, 90, 0));
			}
		}
		if (other.gameObject.name == "mrap_buffalo_veh_1") {
			if (PlayerPrefs.GetInt ("levelNumb") == 7 || PlayerPrefs.GetInt ("levelNumb") == 17) {
				PlayerPrefs.SetInt ("levelNumb", PlayerPrefs.GetInt ("levelNumb") + 1);
				PlayerPrefs.SetInt ("winorretry", 1);
				Application.LoadLevel ("TryAgain");
			}
		}
		}
}

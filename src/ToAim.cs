/*
 * Turns this object every frame to face the current level's target, which it finds by tag. Levels
 * 1, 4 and 7, and their twins 11, 14 and 17, look for "Trailer". The other levels look for "Level"
 * followed by the matching level number from the first ten.
 */
using UnityEngine;

public class ToAim : MonoBehaviour {
	Transform target;


	/// <summary>
	/// Searching on every frame picks up targets instantiated after this object starts. An object
	/// with the chosen tag must exist, and a level outside 1 to 20 keeps the previous target.
	/// </summary>
	void Update () {
		if (PlayerPrefs.GetInt ("levelNumb") == 1 || PlayerPrefs.GetInt ("levelNumb") == 11)
			target = GameObject.FindGameObjectWithTag ("Trailer").transform;
		else if (PlayerPrefs.GetInt ("levelNumb") == 2 || PlayerPrefs.GetInt ("levelNumb") == 12)
			target = GameObject.FindGameObjectWithTag ("Level2").transform;
		else if (PlayerPrefs.GetInt ("levelNumb") == 3 || PlayerPrefs.GetInt ("levelNumb") == 13)
			target = GameObject.FindGameObjectWithTag ("Level3").transform;
		else if (PlayerPrefs.GetInt ("levelNumb") == 4 || PlayerPrefs.GetInt ("levelNumb") == 14)
			target = GameObject.FindGameObjectWithTag ("Trailer").transform;
		else if (PlayerPrefs.GetInt ("levelNumb") == 5 || PlayerPrefs.GetInt ("levelNumb") == 15)
			target = GameObject.FindGameObjectWithTag ("Level5").transform;
		else if (PlayerPrefs.GetInt ("levelNumb") == 6 || PlayerPrefs.GetInt ("levelNumb") == 16)
			target = GameObject.FindGameObjectWithTag ("Level6").transform;
		else if (PlayerPrefs.GetInt ("levelNumb") == 7 || PlayerPrefs.GetInt ("levelNumb") == 17)
			target = GameObject.FindGameObjectWithTag ("Trailer").transform;
		else if (PlayerPrefs.GetInt ("levelNumb") == 8 || PlayerPrefs.GetInt ("levelNumb") == 18)
			target = GameObject.FindGameObjectWithTag ("Level8").transform;
		else if (PlayerPrefs.GetInt ("levelNumb") == 9 || PlayerPrefs.GetInt ("levelNumb") == 19)
			target = GameObject.FindGameObjectWithTag ("Level9").transform;
		else if (PlayerPrefs.GetInt ("levelNumb") == 10 || PlayerPrefs.GetInt ("levelNumb") == 20)
			target = GameObject.FindGameObjectWithTag ("Level10").transform;
		transform.LookAt (target.position);
	}
}

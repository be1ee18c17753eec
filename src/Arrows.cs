/*
 * Places direction arrows along the route for the current level when the scene starts. Awake reads
 * the saved levelNumb and, for levels 1–10 or their repeats 11–20, instantiates the arrow prefab
 * at a fixed list of positions and rotations. Nothing else in the file runs or holds state. Levels
 * outside 1–20, or no saved levelNumb (GetInt then returns 0), get no arrows.
 */
using UnityEngine;

public class Arrows : MonoBehaviour {
    /// <summary>
    /// Template for every arrow; each Instantiate call copies it, so it has to be assigned in the
    /// Inspector.
    /// </summary>
    public GameObject arrow;

	/// <summary>
	/// Each block is a separate if, but levelNumb holds one value, so at most one block matches.
	/// Level n and level n + 10 share one layout: for example, 12 matches the second block and
	/// spawns its 11 arrows. All arrows sit at height 0.1, so only x, z and the yaw (the middle
	/// Euler angle) differ between them.
	/// </summary>
	private void Awake ()
    {

        // Levels 1 and 11 place five arrows near z 198 that step toward smaller z as x grows from
        // -62 to -24, with yaw turning from 90 to 150 along that bend. This block alone uses a
        // roll of 270 where the others use 90.
        if (PlayerPrefs.GetInt("levelNumb") == 1 || PlayerPrefs.GetInt("levelNumb") == 11) {
            Instantiate(arrow,new Vector3(-62,0.1f,198), Quaternion.Euler(0,90,270));
            Instantiate(arrow,new Vector3(-50f,0.1f,198), Quaternion.Euler(0,90,270));
            Instantiate(arrow,new Vector3(-40f,0.1f,195), Quaternion.Euler(0,138,270));
            Instantiate(arrow,new Vector3(-32f,0.1f,178), Quaternion.Euler(0,145,270));
            Instantiate(arrow,new Vector3(-24,0.1f,163), Quaternion.Euler(0,150,270));

        }
        // Levels 2 and 12 place eight arrows at yaw 180 running down z from 120 to -20, most at x
        // = -2 and 20 units apart. Yaw then steps through 217, 240 and 265 as the path swings
        // toward negative x, ending at (-35, -55).
        if (PlayerPrefs.GetInt("levelNumb") == 2 || PlayerPrefs.GetInt("levelNumb") == 12 ) {
            Instantiate(arrow,new Vector3(-11f,0.1f,120f), Quaternion.Euler(0,180f,90f));
            Instantiate(arrow,new Vector3(-2f,0.1f,100f), Quaternion.Euler(0,180f,90f));
            Instantiate(arrow,new Vector3(-2f,0.1f,80f), Quaternion.Euler(0,180f,90f));
            Instantiate(arrow,new Vector3(-2f,0.1f,60f), Quaternion.Euler(0,180f,90f));
            Instantiate(arrow,new Vector3(-2f,0.1f,40f), Quaternion.Euler(0,180f,90f));
            Instantiate(arrow,new Vector3(-2f,0.1f,20f), Quaternion.Euler(0,180f,90f));
            Instantiate(arrow,new Vector3(-2f,0.1f,0f), Quaternion.Euler(0f,180f,90f));
            Instantiate(arrow,new Vector3(-2f,0.1f,-20f), Quaternion.Euler(0f,180f,90f));
            Instantiate(arrow,new Vector3(-2f,0.1f,-40f), Quaternion.Euler(0f,217f,90f));
            Instantiate(arrow,new Vector3(-15f,0.1f,-50), Quaternion.Euler(0f,240,90));
            Instantiate(arrow,new Vector3(-35f,0.1f,-55f), Quaternion.Euler(0f,265,90));

        }
        // Levels 3 and 13 begin at (-35, -65), just past the end of the level-2 layout, and run to
        // (-90, -110) with yaw rising from 235 to 270.
        if (PlayerPrefs.GetInt("levelNumb") == 3 || PlayerPrefs.GetInt("levelNumb") == 13)
        {
            Instantiate(arrow, new Vector3(-35f, 0.1f, -65), Quaternion.Euler(0, 235, 90));
            Instantiate(arrow, new Vector3(-50f, 0.1f, -78), Quaternion.Euler(0, 235, 90));
            Instantiate(arrow, new Vector3(-60f, 0.1f, -90), Quaternion.Euler(0, 240, 90));
            Instantiate(arrow, new Vector3(-70f, 0.1f, -100), Quaternion.Euler(0, 260, 90));
            Instantiate(arrow, new Vector3(-80f, 0.1f, -108), Quaternion.Euler(0, 260, 90));
            Instantiate(arrow, new Vector3(-90f, 0.1f, -110), Quaternion.Euler(0, 270, 90));
        }
        // Levels 4 and 14 go up from z -110 at yaw 0, turn through 40 and 65, and finish with yaw
        // 4.5 and 275 near (-25, -60).
        if (PlayerPrefs.GetInt("levelNumb") == 4 || PlayerPrefs.GetInt("levelNumb") == 14)
        {
            Instantiate(arrow, new Vector3(-55f, 0.1f, -110), Quaternion.Euler(0, 0, 90));
            Instantiate(arrow, new Vector3(-55f, 0.1f, -95), Quaternion.Euler(0, 0, 90));
            Instantiate(arrow, new Vector3(-55f, 0.1f, -80), Quaternion.Euler(0, 40, 90));
            Instantiate(arrow, new Vector3(-45f, 0.1f, -70), Quaternion.Euler(0, 65, 90));
            Instantiate(arrow, new Vector3(-33f, 0.1f, -70), Quaternion.Euler(0, 65, 90));
            Instantiate(arrow, new Vector3(-23f, 0.1f, -66), Quaternion.Euler(0, 4.5f, 90));
            Instantiate(arrow, new Vector3(-27f, 0.1f, -57), Quaternion.Euler(0, 275, 90));
        }
        // Levels 5 and 15 hold arrows at x = -3 every 25 units of z from -25 to 75 at yaw 0. Yaw
        // then changes to 33 and 25 as x climbs to 55 at z 178.
        if (PlayerPrefs.GetInt("levelNumb") == 5 || PlayerPrefs.GetInt("levelNumb") == 15)
        {
            Instantiate(arrow, new Vector3(-40f, 0.1f, -55), Quaternion.Euler(0, 90, 90));
            Instantiate(arrow, new Vector3(-25f, 0.1f, -55), Quaternion.Euler(0, 90, 90));
            Instantiate(arrow, new Vector3(-5f, 0.1f, -46), Quaternion.Euler(0, 5, 90));
            Instantiate(arrow, new Vector3(-40f, 0.1f, -55), Quaternion.Euler(0, 90, 90));
            Instantiate(arrow, new Vector3(-3f, 0.1f, -25), Quaternion.Euler(0, 0, 90));
            Instantiate(arrow, new Vector3(-3f, 0.1f, 0), Quaternion.Euler(0, 0, 90));
            Instantiate(arrow, new Vector3(-3f, 0.1f, 25), Quaternion.Euler(0, 0, 90));
            Instantiate(arrow, new Vector3(-3f, 0.1f, 50), Quaternion.Euler(0, 0, 90));
            Instantiate(arrow, new Vector3(-3f, 0.1f, 75), Quaternion.Euler(0, 0, 90));
            Instantiate(arrow, new Vector3(-3f, 0.1f, 100), Quaternion.Euler(0, 33, 90));
            Instantiate(arrow, new Vector3(15f, 0.1f, 125), Quaternion.Euler(0, 33, 90));
            Instantiate(arrow, new Vector3(28f, 0.1f, 145), Quaternion.Euler(0, 33, 90));
            Instantiate(arrow, new Vector3(41f, 0.1f, 165), Quaternion.Euler(0, 25, 90));
            Instantiate(arrow, new Vector3(55f, 0.1f, 178), Quaternion.Euler(0, 90, 90));
        }
        // Levels 6 and 16 start at (50, 177), near the end of the level-5 layout, heading toward
        // smaller x at yaw 270 and turning to 355 by (18.5, 190).
        if (PlayerPrefs.GetInt("levelNumb") == 6 || PlayerPrefs.GetInt("levelNumb") == 16)
        {
            Instantiate(arrow, new Vector3(50f, 0.1f, 177), Quaternion.Euler(0, 270, 90));
            Instantiate(arrow, new Vector3(38f, 0.1f, 177), Quaternion.Euler(0, 270, 90));
            Instantiate(arrow, new Vector3(25f, 0.1f, 180), Quaternion.Euler(0, 320, 90));
            Instantiate(arrow, new Vector3(18.5f, 0.1f, 190), Quaternion.Euler(0, 355, 90));
        }
        // Levels 7 and 17 run the other way: three arrows at z 180 with yaw 90 as x goes from 25
        // to 50.
        if (PlayerPrefs.GetInt("levelNumb") == 7 || PlayerPrefs.GetInt("levelNumb") == 17)
        {
            Instantiate(arrow, new Vector3(25f, 0.1f, 180), Quaternion.Euler(0, 90, 90));
            Instantiate(arrow, new Vector3(38f, 0.1f, 180), Quaternion.Euler(0, 90, 90));
            Instantiate(arrow, new Vector3(50f, 0.1f, 180), Quaternion.Euler(0, 90, 90));
        }
        // Levels 8 and 18 use 17 arrows with yaw near 180 down x ≈ -3 from z 125 to -70. Yaw then
        // falls from 134 to 90 as x grows to 68 at z -105.
        if (PlayerPrefs.GetInt("levelNumb") == 8 || PlayerPrefs.GetInt("levelNumb") == 18)
        {
            Instantiate(arrow, new Vector3(-11f, 0.1f, 125), Quaternion.Euler(0, 165, 90));
            Instantiate(arrow, new Vector3(-7f, 0.1f, 117), Quaternion.Euler(0, 162, 90));
            Instantiate(arrow, new Vector3(-3f, 0.1f, 105), Quaternion.Euler(0, 180, 90));
            Instantiate(arrow, new Vector3(-3f, 0.1f, 85), Quaternion.Euler(0, 180, 90));
            Instantiate(arrow, new Vector3(-3f, 0.1f, 65), Quaternion.Euler(0, 180, 90));
            Instantiate(arrow, new Vector3(-3f, 0.1f, 45), Quaternion.Euler(0, 180, 90));
            Instantiate(arrow, new Vector3(-3f, 0.1f, 25), Quaternion.Euler(0, 180, 90));
            Instantiate(arrow, new Vector3(-3f, 0.1f, 5), Quaternion.Euler(0, 180, 90));
            Instantiate(arrow, new Vector3(-3f, 0.1f, -15), Quaternion.Euler(0, 180, 90));
            Instantiate(arrow, new Vector3(-3f, 0.1f, -35), Quaternion.Euler(0, 180, 90));
            Instantiate(arrow, new Vector3(-0.2f, 0.1f, -55), Quaternion.Euler(0, 180, 90));
            Instantiate(arrow, new Vector3(-4.5f, 0.1f, -70), Quaternion.Euler(0, 180, 90));
            Instantiate(arrow, new Vector3(12.2f, 0.1f, -84.5f), Quaternion.Euler(0, 134, 90));
            Instantiate(arrow, new Vector3(27.2f, 0.1f, -93), Quaternion.Euler(0, 114, 90));
            Instantiate(arrow, new Vector3(41f, 0.1f, -102), Quaternion.Euler(0, 113, 90));
            Instantiate(arrow, new Vector3(57f, 0.1f, -105), Quaternion.Euler(0, 90, 90));
            Instantiate(arrow, new Vector3(68f, 0.1f, -105), Quaternion.Euler(0, 90, 90));
        }
        // Levels 9 and 19 place four arrows from (55, -105), with yaw 295, 300, 320 and then 2 as
        // the path turns toward positive z.
        if (PlayerPrefs.GetInt("levelNumb") == 9 || PlayerPrefs.GetInt("levelNumb") == 19)
        {
            Instantiate(arrow, new Vector3(55f, 0.1f, -105), Quaternion.Euler(0, 295, 90));
            Instantiate(arrow, new Vector3(45f, 0.1f, -100), Quaternion.Euler(0, 300, 90));
            Instantiate(arrow, new Vector3(35f, 0.1f, -90), Quaternion.Euler(0, 320, 90));
            Instantiate(arrow, new Vector3(32f, 0.1f, -80), Quaternion.Euler(0, 2, 90));
        }
        // Levels 10 and 20 place ten arrows from (60, -105) curving up to z about -17 (yaw 270 to
        // 355, then 39.6). They then run along z near -8 at yaw about 90 out to x 69.2.
        if (PlayerPrefs.GetInt("levelNumb") == 10 || PlayerPrefs.GetInt("levelNumb") == 20)
        {
            Instantiate(arrow, new Vector3(60f, 0.1f, -105), Quaternion.Euler(0, 270, 90));
            Instantiate(arrow, new Vector3(40f, 0.1f, -102), Quaternion.Euler(0, 280, 90));
            Instantiate(arrow, new Vector3(24f, 0.1f, -96.8f), Quaternion.Euler(0, 297, 90));
            Instantiate(arrow, new Vector3(8.5f, 0.1f, -85.7f), Quaternion.Euler(0, 328, 90));
            Instantiate(arrow, new Vector3(3.3f, 0.1f, -64.3f), Quaternion.Euler(0, 350, 90));
            Instantiate(arrow, new Vector3(0.8f, 0.1f, -42f), Quaternion.Euler(0, 355, 90));
            Instantiate(arrow, new Vector3(-1.31f, 0.1f, -17.34f), Quaternion.Euler(0, 39.6f, 90));
            Instantiate(arrow, new Vector3(22f, 0.1f, -7.6f), Quaternion.Euler(0, 91, 90));
            Instantiate(arrow, new Vector3(44.8f, 0.1f, -7.8f), Quaternion.Euler(0, 90, 90));
            Instantiate(arrow, new Vector3(69.2f, 0.1f, -7.94f), Quaternion.Euler(0, 90, 90));
        }
        
    }

	
}

/*
 * Lays out the current level at scene start from the CurrentLevel value in PlayerPrefs. For each
 * level from 1 to 25 it moves the selected truck, a trailer and Gameplay.parking1 onto marker
 * objects from truckpos, pickpos and droppos, turns some of them, shows one trailer, and writes
 * the level's time limit into Gameplay.MyTimer. It stores the trailer index in both t and
 * Gameplay.t_var, and Carcollision reads both when the pickup fill completes. Any other level
 * value changes nothing, so the scene's own positions and the inspector value of MyTimer remain.
 */
using UnityEngine;

public class Parkingpos : MonoBehaviour {

	/// <summary>
	/// Truck start markers; levels index up to 23, so at least 24 entries are needed.
	/// </summary>
	public GameObject[] truckpos;
	/// <summary>
	/// Trailer pickup markers; pickpos[28] in level 15 is the highest index read, so at least 29
	/// entries are needed.
	/// </summary>
	public GameObject[] pickpos;
	/// <summary>
	/// Markers for parking1; droppos[17] in level 1 is the highest index, so at least 18 entries
	/// are needed.
	/// </summary>
	public GameObject[] droppos;
	Gameplay gameplay;
	TruckScript truckScript;
	/// <summary>
	/// Copied from PlayerPrefs; GetInt returns 0 when the key is absent, and 0 matches no block.
	/// </summary>
	public int level;
	/// <summary>
	/// Index into TruckScript.truck_trailer of the trailer the truck shows after pickup; it keeps
	/// its inspector value when no level matches.
	/// </summary>
	public int t;
	// Use this for initialization
	void Start () {
		// Every level block dereferences gameplay, so a Gameplay must exist in the scene.
		gameplay = FindObjectOfType (typeof(Gameplay)) as Gameplay;
		truckScript = FindObjectOfType (typeof(TruckScript)) as TruckScript;


		level = PlayerPrefs.GetInt ("CurrentLevel");
		Debug.Log (level);
		// In each block, t and gameplay.t_var must equal the index of the trailer that is activated,
		// because Carcollision hides trailer[t_var] and shows truck_trailer[t].
		if(level == 1)
		{
			// trucks1 is indexed by inappurchase.count, the same index Gameplay and Carcollision
			// use for trucks, so both arrays must list the vehicles in the same order. Rotate
			// turns relative to the rotation set in the scene rather than assigning one.
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[2].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , -90f , 0f);
			// trailer1 and trailer run in parallel: each block moves trailer1[i] and shows
			// trailer[i] with the same i, up to 6, so both arrays need at least 7 entries.
			gameplay.trailer1[0].transform.position = pickpos[0].transform.position;
			gameplay.trailer1[0].transform.Rotate(0f , -90f , 0f);
			// parking1 is placed while still hidden; Carcollision activates it when the pickup
			// fill completes.
			gameplay.parking1.transform.position = droppos[17].transform.position;
			// Only levels 1, 5 and 21 turn parking1; in the others it keeps its scene rotation.
			gameplay.parking1.transform.Rotate(0f , 270f , 0f);
			gameplay.trailer [0].SetActive (true);
			t = 0;
			gameplay.t_var = 0;
			// Time limit in seconds. Success pays 1300 only with 200 s or more left, so from 180
			// the best band that can be reached is 1200.
			gameplay.MyTimer = 180;
		}
		if(level == 2)
		{
			// truckpos[22] is reused in level 20 with a different turn.
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[22].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , 25f , 0f);
			gameplay.trailer1[1].transform.position = pickpos[1].transform.position;
			gameplay.trailer1[1].transform.Rotate(-2f , 288f , 0f);
			gameplay.parking1.transform.position = droppos[2].transform.position;
			gameplay.trailer [1].SetActive (true);
			t = 1;
			gameplay.t_var = 1;
			gameplay.MyTimer = 180;
		}
		if(level == 3)
		{
			// Levels 3 and 17 differ only in drop marker and time: marker 0 with 240 s here, and
			// marker 14 with 180 s there.
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[7].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , -90f , 0f);
			// No trailer turn in this level, so trailer1[2] keeps whatever rotation it already
			// has.
			gameplay.trailer1[2].transform.position = pickpos[2].transform.position;
			gameplay.parking1.transform.position = droppos[0].transform.position;
			gameplay.trailer [2].SetActive (true);
			t = 2;
			gameplay.t_var = 2;
			gameplay.MyTimer = 240;
		}
		if(level == 4)
		{
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[17].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , 23f , 0f);
			gameplay.trailer1[0].transform.position = pickpos[1].transform.position;
			gameplay.trailer1[0].transform.Rotate(0f , 108f , 0f);
			gameplay.parking1.transform.position = droppos[10].transform.position;
			gameplay.trailer [0].SetActive (true);
			t = 0;
			gameplay.t_var = 0;
			gameplay.MyTimer = 240;
		}
		if(level == 5)
		{
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[0].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , -90f , 0f);
			gameplay.parking1.transform.position = droppos[12].transform.position;
			gameplay.parking1.transform.Rotate(0f , 270f , 0f);
			// Level 5 moves no trailer1 entry, so trailer[4] is shown wherever the scene placed
			// it.
			gameplay.trailer [4].SetActive (true);
			t = 4;
			gameplay.t_var = 4;
			gameplay.MyTimer = 180;
		}
		if(level == 6)
		{
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[7].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , -90f , 0f);
			gameplay.trailer1[1].transform.position = pickpos[2].transform.position;
			gameplay.parking1.transform.position = droppos[1].transform.position;
			gameplay.trailer [1].SetActive (true);
			t = 1;
			gameplay.t_var = 1;
			gameplay.MyTimer = 240;
		}
		if(level == 7)
		{
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[12].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , 200f , 0f);
			gameplay.trailer1[6].transform.position = pickpos[6].transform.position;
			// A yaw of -325 degrees is the same turn as +35.
			gameplay.trailer1[6].transform.Rotate(0f , -325f , 0f);
			gameplay.parking1.transform.position = droppos[6].transform.position;
			gameplay.trailer [6].SetActive (true);
			t = 6;
			gameplay.t_var = 6;
			gameplay.MyTimer = 240;
		}
		if(level == 8)
		{
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[16].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , -70f , 0f);
			gameplay.trailer1[0].transform.position = pickpos[1].transform.position;
			gameplay.trailer1[0].transform.Rotate(0f , 110f , 0f);
			gameplay.parking1.transform.position = droppos[13].transform.position;
			gameplay.trailer [0].SetActive (true);
			t = 0;
			gameplay.t_var = 0;
			// With 300 s, and also with 240 s, finishing with 200 s or more left still earns the
			// 1300 band.
			gameplay.MyTimer = 300;
		}
		if(level == 9)
		{
			// Levels 9, 19 and 21 place the truck without turning it.
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[11].transform.position;
			gameplay.trailer1[1].transform.position = pickpos[5].transform.position;
			gameplay.trailer1[1].transform.Rotate(0f , -90f , 0f);
			gameplay.parking1.transform.position = droppos[10].transform.position;
			gameplay.trailer [1].SetActive (true);
			t = 1;
			gameplay.t_var = 1;
			gameplay.MyTimer = 180;
		}
		if(level == 10)
		{
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[20].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , 85f , 0f);
			gameplay.trailer1[2].transform.position = pickpos[12].transform.position;
			gameplay.trailer1[2].transform.Rotate(0f , 210f , 0f);
			gameplay.parking1.transform.position = droppos[5].transform.position;
			gameplay.trailer [2].SetActive (true);
			t = 2;
			gameplay.t_var = 2;
			gameplay.MyTimer = 180;
		}
		if(level == 11)
		{
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[1].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , -90f , 0f);
			gameplay.trailer1[3].transform.position = pickpos[4].transform.position;
			gameplay.trailer1[3].transform.Rotate(0f , -90f , 0f);
			gameplay.parking1.transform.position = droppos[1].transform.position;
			gameplay.trailer [3].SetActive (true);
			t = 3;
			gameplay.t_var = 3;
			gameplay.MyTimer = 240;
		}
		if(level == 12)
		{
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[23].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , 113f , 0f);
			gameplay.trailer1[1].transform.position = pickpos[0].transform.position;
			gameplay.trailer1[1].transform.Rotate(0f , -90f , 0f);
			gameplay.parking1.transform.position = droppos[13].transform.position;
			gameplay.trailer [1].SetActive (true);
			t = 1;
			gameplay.t_var = 1;
			gameplay.MyTimer = 240;
		}
		if(level == 13)
		{
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[3].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , -90f , 0f);
			// Trailer 5 is used only in this level.
			gameplay.trailer1[5].transform.position = pickpos[7].transform.position;
			gameplay.parking1.transform.position = droppos[11].transform.position;
			gameplay.trailer [5].SetActive (true);
			t = 5;
			gameplay.t_var = 5;
			gameplay.MyTimer = 180;
		}
		if(level == 14)
		{
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[1].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , -90f , 0f);
			gameplay.trailer1[6].transform.position = pickpos[4].transform.position;
			gameplay.trailer1[6].transform.Rotate(0f , -90f , 0f);
			gameplay.parking1.transform.position = droppos[0].transform.position;
			gameplay.trailer [6].SetActive (true);
			t = 6;
			gameplay.t_var = 6;
			gameplay.MyTimer = 180;
		}
		if(level == 15)
		{
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[13].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , -107f , 0f);
			gameplay.trailer1[0].transform.position = pickpos[28].transform.position;
			gameplay.trailer1[0].transform.Rotate(0f , 33f , 0f);
			gameplay.parking1.transform.position = droppos[6].transform.position;
			gameplay.trailer [0].SetActive (true);
			t = 0;
			gameplay.t_var = 0;
			gameplay.MyTimer = 180;
		}
		if(level == 16)
		{
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[17].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , 23f , 0f);
			// Levels 4, 8 and 16 all put a trailer on pickpos[1]; levels 4 and 16 also share truck
			// marker 17, its turn, the trailer turn and drop marker 10, and differ only in trailer
			// index, 0 against 1.
			gameplay.trailer1[1].transform.position = pickpos[1].transform.position;
			gameplay.trailer1[1].transform.Rotate(0f , 108f , 0f);
			gameplay.parking1.transform.position = droppos[10].transform.position;
			gameplay.trailer [1].SetActive (true);
			t = 1;
			gameplay.t_var = 1;
			gameplay.MyTimer = 240;
		}
		if(level == 17)
		{
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[7].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , -90f , 0f);
			gameplay.trailer1[2].transform.position = pickpos[2].transform.position;
			gameplay.parking1.transform.position = droppos[14].transform.position;
			gameplay.trailer [2].SetActive (true);
			t = 2;
			gameplay.t_var = 2;
			gameplay.MyTimer = 180;
		}
		if(level == 18)
		{
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[18].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , 44f , 0f);
			gameplay.trailer1[3].transform.position = pickpos[3].transform.position;
			// The x component of -10 tilts the trailer as well as turning it.
			gameplay.trailer1[3].transform.Rotate(-10f , 255f , 0f);
			gameplay.parking1.transform.position = droppos[2].transform.position;
			gameplay.trailer [3].SetActive (true);
			t = 3;
			gameplay.t_var = 3;
			gameplay.MyTimer = 240;
		}
		if(level == 19)
		{
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[11].transform.position;
			gameplay.trailer1[4].transform.position = pickpos[8].transform.position;
			gameplay.trailer1[4].transform.Rotate(0f , -90f , 0f);
			gameplay.parking1.transform.position = droppos[0].transform.position;
			gameplay.trailer [4].SetActive (true);
			t = 4;
			gameplay.t_var = 4;
			gameplay.MyTimer = 240;
		}
		if(level == 20)
		{
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[22].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , 205f , 0f);
			gameplay.trailer1[2].transform.position = pickpos[2].transform.position;
			gameplay.parking1.transform.position = droppos[14].transform.position;
			gameplay.trailer [2].SetActive (true);
			t = 2;
			gameplay.t_var = 2;
			gameplay.MyTimer = 240;
		}
		if(level == 21)
		{
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[4].transform.position;
			gameplay.trailer1[6].transform.position = pickpos[9].transform.position;
			gameplay.trailer1[6].transform.Rotate(0f , 180f , 0f);
			gameplay.parking1.transform.position = droppos[12].transform.position;
			gameplay.parking1.transform.Rotate(0f , 270f , 0f);
			gameplay.trailer [6].SetActive (true);
			t = 6;
			gameplay.t_var = 6;
			gameplay.MyTimer = 180;
		}
		if(level == 22)
		{
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[15].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , 15f , 0f);
			gameplay.trailer1[1].transform.position = pickpos[10].transform.position;
			gameplay.trailer1[1].transform.Rotate(0f , 33f , 0f);
			gameplay.parking1.transform.position = droppos[6].transform.position;
			gameplay.trailer [1].SetActive (true);
			t = 1;
			gameplay.t_var = 1;
			gameplay.MyTimer = 240;
		}
		if(level == 23)
		{
			// The truck starts as in level 1, on marker 2 turned -90, but trailer 2 is placed on
			// pickpos[0] instead of trailer 0.
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[2].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , -90f , 0f);
			gameplay.trailer1[2].transform.position = pickpos[0].transform.position;
			gameplay.trailer1[2].transform.Rotate(0f , -90f , 0f);
			gameplay.parking1.transform.position = droppos[1].transform.position;
			gameplay.trailer [2].SetActive (true);
			t = 2;
			gameplay.t_var = 2;
			gameplay.MyTimer = 240;
		}
		if(level == 24)
		{
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[14].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , 33f , 0f);
			gameplay.trailer1[3].transform.position = pickpos[11].transform.position;
			gameplay.trailer1[3].transform.Rotate(0f , 25f , 0f);
			gameplay.parking1.transform.position = droppos[14].transform.position;
			gameplay.trailer [3].SetActive (true);
			t = 3;
			gameplay.t_var = 3;
			gameplay.MyTimer = 300;
		}
		if(level == 25)
		{
			// Level 25 starts like level 7, with the same truck marker, truck turn, pickup marker
			// and trailer turn, but uses trailer 4 and drop marker 2.
			gameplay.trucks1[inappurchase.count].transform.position = truckpos[12].transform.position;
			gameplay.trucks1[inappurchase.count].transform.Rotate(0f , 200f , 0f);
			gameplay.trailer1[4].transform.position = pickpos[6].transform.position;
			gameplay.trailer1[4].transform.Rotate(0f , -325f , 0f);
			gameplay.parking1.transform.position = droppos[2].transform.position;
			gameplay.trailer [4].SetActive (true);
			t = 4;
			gameplay.t_var = 4;
			// Levels above 25 match no block and keep MyTimer's inspector value, from which
			// SetTime counts down.
			gameplay.MyTimer = 300;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

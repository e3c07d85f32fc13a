using UnityEngine;

/// <summary>
/// Tap-to-start button of each map. Its statics carry the run's state between scripts and across
/// scene loads.
/// </summary>
public class btn_Start : MonoBehaviour {
	public static bool isStart;
	/// <summary>
	/// 1 to 5 mean Character1 to Character5, 6 means the Robot.
	/// </summary>
	public static int intCharacter;
	public static int hearth;
	/// <summary>
	/// Charges left in hero forms 2 to 5.
	/// </summary>
	public static int TimeChar2,TimeChar3,TimeChar4,TimeChar5;
	public static float MapSpeed;
	/// <summary>
	/// Set when a map is cleared; the next map's GameControl gives the level bonus and clears it.
	/// </summary>
	public static bool isAdd;
	public static int score;
	public static int demsoman;
	public static int EnemyKill;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Ten kills clear the map: kills count again from 0 on the next one.
		if(isStart && !GameControl1.quaman && EnemyKill>=10){
			EnemyKill=0;
			demsoman++;
			isAdd=true;
			GameControl1.quaman=true;
		}
	}
	void OnClick(){
		isStart=true;
	}
}

using UnityEngine;

/// <summary>
/// Loads the gameplay scene.
/// </summary>
public class btn_Go : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnClick(){
		// A new run: four hearts, no score, base speed, no kills or cleared maps, no damage or
		// level bonus left set, not started.
		btn_Start.hearth=4;
		btn_Start.score=0;
		btn_Start.MapSpeed=0;
		btn_Start.EnemyKill=0;
		btn_Start.demsoman=0;
		btn_Start.isStart=false;
		btn_Start.isAdd=false;
		Zombie.isDamage=false;
		ZombieBay.isDamage=false;
		ZombieBay2.isDamage=false;
		ZombieBay3.isDamage=false;
		Trap.isDamage=false;
		Application.LoadLevel ("Gameplay");
	}
}

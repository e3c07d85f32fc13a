using UnityEngine;

public class GameControl5 : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Adds 0.005 to the running map speed.
		btn_Start.MapSpeed += 0.005f;
		GameControl1.quaman = false;
		if(btn_Start.isAdd)
		{
			// Level bonus, given once while isAdd is set.
			btn_Start.score += 1000 + btn_Start.demsoman * 1000;
			btn_Start.isAdd = false;
		}
		// Map number that decides which scene loads next.
		btn_Pause.CurrentMap = 5;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}

using UnityEngine;

public class GameControl1 : MonoBehaviour {

	/// <summary>
	/// True while the hero is taking the level exit; every map clears it when it loads.
	/// </summary>
	public static bool quaman;

	// Use this for initialization
	void Start () 
	{
		// The speed-up adds up across levels: map 1 adds 0.01, the others 0.005 each.
		btn_Start.MapSpeed += 0.01f;
		quaman = false;
		if(btn_Start.isAdd)
		{
			// Level bonus, for example demsoman = 2 gives 1000 + 2000 = 3000. isAdd makes sure it
			// is given once.
			btn_Start.score += 1000 + btn_Start.demsoman * 1000;
			btn_Start.isAdd = false;
		}
		// The hero forms read this value to choose the next scene.
		btn_Pause.CurrentMap = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}

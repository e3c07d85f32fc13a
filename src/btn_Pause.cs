using UnityEngine;

/// <summary>
/// Stops play and shows the pause panel; btn_Continue undoes both.
/// </summary>
public class btn_Pause : MonoBehaviour {
	/// <summary>
	/// Set by GameControl1 to GameControl5; the heroes read it to choose the next map.
	/// </summary>
	public static int CurrentMap;
	public GameObject bgPause;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnClick(){
		if(btn_Start.isStart){
			btn_Start.isStart=false;
			Instantiate(bgPause, new Vector3(GameObject.Find("UI Root").transform.position.x, GameObject.Find("UI Root").transform.position.y,0), Quaternion.identity);
			// Reparenting to the UI Root changes the scale, so localScale is set back to 1.
			GameObject.Find("bgPause(Clone)").transform.parent = GameObject.Find("UI Root").transform;
			GameObject.Find("bgPause(Clone)").transform.localScale = new Vector3(1,1,1);
		}
	}
}

using UnityEngine;

public class btn_Menu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnClick(){
		// Loads the menu only when CurrentMap is 1 to 5; otherwise a click does nothing.
		if(btn_Pause.CurrentMap==1||btn_Pause.CurrentMap==2||btn_Pause.CurrentMap==3||btn_Pause.CurrentMap==4||btn_Pause.CurrentMap==5)
		Application.LoadLevel ("Menu");
	}
}

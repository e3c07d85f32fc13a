using UnityEngine;

/// <summary>
/// Resumes play by setting isStart and removing the pause panel.
/// </summary>
public class btn_Continue : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnClick(){
		btn_Start.isStart=true;
		Destroy (GameObject.Find("bgPause(Clone)"));
	}
}

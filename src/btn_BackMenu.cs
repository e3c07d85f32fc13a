using UnityEngine;

/// <summary>
/// Returns to the menu scene.
/// </summary>
public class btn_BackMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnClick(){
		Application.LoadLevel ("Menu");
	}
}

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
		Application.LoadLevel ("Gameplay");
	}
}

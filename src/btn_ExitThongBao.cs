using UnityEngine;

/// <summary>
/// Closes the notice panel and clears btn_Shop.isClick so the shop can be used again.
/// </summary>
public class btn_ExitThongBao : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnClick(){
		btn_Shop.isClick=false;
		Destroy (GameObject.Find("bgThongBao(Clone)"));
	}
}

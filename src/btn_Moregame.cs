using UnityEngine;

/// <summary>
/// Opens the publisher's store page in an external browser.
/// </summary>
public class btn_Moregame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnClick(){
		Application.OpenURL("http://www.windowsphone.com/vi-VN/store/publishers?publisherId=Example%2BPublisher&appId=YOUR_APP_ID");
	}
}

using UnityEngine;

public class btn_Home : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Shows a banner and preloads an interstitial when this scene starts.
        GoolgeAdmob.CallBigBanner();
        GoolgeAdmob.RequestInterstitial();
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnClick(){
		Application.LoadLevel ("Menu");
	}
}

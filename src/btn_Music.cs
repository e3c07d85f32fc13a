using UnityEngine;

/// <summary>
/// Sound toggle; n is 1 for on and 0 for off, saved under the "a" key.
/// </summary>
public class btn_Music : MonoBehaviour {
	public static int n=1;
	public GameObject sound;
	public GameObject notsound;
	protected AudioSource clickSound;
	public bool IsKt;
	
	public Transform AmLuong;
	void Awake(){
		
	}
	// Use this for initialization
	void Start () {
		IsKt=true;
		// Uses the current n as the default when nothing is saved, so first launch is sound on.
		n=PlayerPrefs.GetInt("a",n);
		// Removes the opposite icon before placing the matching one, so only one icon exists at a
		// time.
		if(n==1){
			Destroy(GameObject.Find ("MusicOff(Clone)"));
        Instantiate(sound,AmLuong.position,Quaternion.identity);}
		else if(n==0){
			Destroy(GameObject.Find ("MusicOn(Clone)"));
        Instantiate(notsound,AmLuong.position,Quaternion.identity);}
	}

	void Update () {
		// Volume is reapplied every frame from n, so n alone controls the sound.
		if(n==1){AudioListener.volume=1;}
		else if(n==0) {AudioListener.volume=0;}
	}
	void OnMouseDown(){
		if(n==1) {n=0;} else if(n==0){n=1;}
		// Saved at once so the choice survives a restart.
		PlayerPrefs.SetInt("a",n);
		ChangeState();
	
	}
	
	private void ChangeState()
	{
		if(n==1){
			Destroy(GameObject.Find ("MusicOff(Clone)"));
        Instantiate(sound,AmLuong.position,Quaternion.identity);}
		else if(n==0){
			Destroy(GameObject.Find ("MusicOn(Clone)"));
        Instantiate(notsound,AmLuong.position,Quaternion.identity);}
	}
}

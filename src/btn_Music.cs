using UnityEngine;

/// <summary>
/// Sound toggle; music is 1 for on and 0 for off, saved under the "a" key.
/// </summary>
public class btn_Music : MonoBehaviour {
	public static int music=1;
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
		// Uses the current value as the default when nothing is saved, so first launch is sound on.
		music=PlayerPrefs.GetInt("a",music);
		// Removes the opposite icon before placing the matching one, so only one icon exists at a
		// time.
		if(music==1){
			Destroy(GameObject.Find ("MusicOff(Clone)"));
        Instantiate(sound,AmLuong.position,Quaternion.identity);}
		else if(music==0){
			Destroy(GameObject.Find ("MusicOn(Clone)"));
        Instantiate(notsound,AmLuong.position,Quaternion.identity);}
	}

	void Update () {
		// Volume is reapplied every frame from music, so it alone controls the sound.
		if(music==1){AudioListener.volume=1;}
		else if(music==0) {AudioListener.volume=0;}
	}
	void OnMouseDown(){
		if(music==1) {music=0;} else if(music==0){music=1;}
		// Saved at once so the choice survives a restart.
		PlayerPrefs.SetInt("a",music);
		ChangeState();
	
	}
	
	private void ChangeState()
	{
		if(music==1){
			Destroy(GameObject.Find ("MusicOff(Clone)"));
        Instantiate(sound,AmLuong.position,Quaternion.identity);}
		else if(music==0){
			Destroy(GameObject.Find ("MusicOn(Clone)"));
        Instantiate(notsound,AmLuong.position,Quaternion.identity);}
	}
}

using UnityEngine;

/// <summary>
/// Jump input; isClick blocks new jumps until someone else clears it.
/// </summary>
public class btn_Nhay : MonoBehaviour {
	public static bool isJump,isClick;
	// Use this for initialization
	void Start () {
		// Static flags survive scene loads, so both are cleared here.
		isClick =false;
		isJump =false;
		
	}
	
	// Update is called once per frame
	void Update () {
		// Space and a tap set the same flags, and only when no jump is pending.
		if(Input.GetKeyDown(KeyCode.Space)&& !isClick ){
			isJump =true;
			isClick =true;
		}
		
	}
	void OnMouseDown(){
		if(!isClick){
			audio.Play ();
			isJump =true;
			isClick =true;
			Debug.Log ("isclick");
		}
	}
}

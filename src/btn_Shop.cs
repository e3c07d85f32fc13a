using UnityEngine;

/// <summary>
/// Shows the shop notice once; btn_ExitThongBao closes it and clears isClick.
/// </summary>
public class btn_Shop : MonoBehaviour {
	public static bool isClick;
	public GameObject bgThongBao;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnClick(){
		if(!isClick){
			isClick=true;
			Instantiate(bgThongBao, new Vector3(GameObject.Find("UI Root").transform.position.x, GameObject.Find("UI Root").transform.position.y,0), Quaternion.identity);
			GameObject.Find("bgThongBao(Clone)").transform.parent = GameObject.Find("UI Root").transform;
			GameObject.Find("bgThongBao(Clone)").transform.localScale = new Vector3(1,1,1);
		}
	}
}

using UnityEngine;

public class DanThuong : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// A normal shot also clears any flame shot.
		Destroy(GameObject.Find("DanLua(Clone)"));
		
		Destroy(gameObject,0.5f);
	}
}

using UnityEngine;

public class DanBazoka : MonoBehaviour {


	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Firing a bazooka shell removes any flame shot still on screen.
		Destroy(GameObject.Find("DanLua(Clone)"));
		transform.position += new Vector3(0.1f,0,0);
		// Destroy with a delay is queued again every frame, but the first queued call removes it
		// after 2 s.
		Destroy(gameObject,2f);
	}
}

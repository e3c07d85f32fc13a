/*
 * Recycles a floor piece: while the run is on it slides left 0.03 units per frame, and once it is
 * 8 units behind the camera it jumps 8 units ahead, 0.38 below camera height.
 */
using UnityEngine;

public class Floor1 : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(btn_Start.isStart)
		{
		if(transform.position.x >  GameObject.Find("Main Camera").transform.position.x - 8)
		{
			transform.position += new Vector3(-0.03f,0,0);
		}else if(transform.position.x <= GameObject.Find("Main Camera").transform.position.x - 8)
		{
			transform.position = new Vector3(GameObject.Find("Main Camera").transform.position.x + 8,GameObject.Find("Main Camera").transform.position.y - 0.38f,-1);
		}
		}
	}
}

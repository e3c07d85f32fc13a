using UnityEngine;

public class DanLua : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{	

		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The flame follows only hero five's height and disappears right away once another hero is
		// active.
		if(HomDo.CurrentHero == 5)
		{
			transform.position = new Vector3(transform.position.x,GameObject.Find("Character5(Clone)").transform.position.y,-2);
		}else
		{
			Destroy(gameObject);
		}

		// Lives for at most 0.5 s from its first frame.
		Destroy(gameObject,0.5f);
		
	}
}

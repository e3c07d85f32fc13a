using UnityEngine;

public class DanToa : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	// Moves 0.1 per frame and lasts 0.3 s.
	transform.position += new Vector3(0.1f,0,0);
		Destroy(gameObject,0.3f);
	}
}

using UnityEngine;

public class FloorDie : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		// Only plays the sound; the hero form itself handles the death on this trigger.
		if(col.gameObject.tag == "character")
		{
			audio.Play();
		}
	}
}

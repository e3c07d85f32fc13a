using UnityEngine;
using System.Collections;

public class DanNhanh : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{

			// Bullets stop moving and are not timed out while the game is paused or over.
			if(btn_Start.isStart)
			{
				transform.position += new Vector3(0.15f,0,0);
				// 0.2 s at 0.15 per frame gives roughly a short range near the hero.
				Destroy(gameObject,0.2f);
			}

	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "Zombie")
		{
			StartCoroutine ("wait");
		}
	}

	IEnumerator wait()
	{
		// The short delay leaves the zombie's own trigger time to register the hit before the
		// bullet goes.
		yield return new WaitForSeconds(0.005f);
		Destroy(gameObject);
	}


}

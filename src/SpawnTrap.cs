/*
 * Drops a random trap ahead of the main camera at random moments, with at least one second between
 * spawns.
 */
using UnityEngine;
using System.Collections;

public class SpawnTrap : MonoBehaviour {
	int random,index;
	public GameObject[] trap ;
	
	bool isCreate;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (!isCreate) {
            // Range(0, 400) gives 0 to 399, so each frame with no spawn pending has a 1 in 400
            // chance.
            random = Random.Range(0, 400);
            if (random == 1) {
			    StartCoroutine("wait");
			    isCreate = true;
		    }
        }


			
	}
	IEnumerator wait()
	{
		index = Random.Range(0,2);
		Instantiate(trap[index],new Vector3(GameObject.Find("Main Camera").transform.position.x+8,GameObject.Find("Main Camera").transform.position.y+1.5f,-2f),Quaternion.identity);
		yield return new WaitForSeconds(1f);
		isCreate = false;
	}
}

/*
 * While btn_Start.isStart holds, spawns a zombie 7 units right of and 1.5 above the camera on
 * random frames, at least half a second apart.
 */
using UnityEngine;
using System.Collections;

public class SpawnZombie : MonoBehaviour {
	int random,index;
	public GameObject[] zombie ;
	private bool isCreate;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (btn_Start.isStart && !isCreate)
        {
            // A 1 in 200 chance per frame, rolled only while no spawn is pending.
            random = Random.Range(0, 200);
            if (random == 1)
            {
                StartCoroutine("wait");
                isCreate = true;
            }
        }
	
	}
	IEnumerator wait()
	{
        // Integer Range excludes its maximum, so index is always 0 and only the first prefab
        // spawns.
        index = Random.Range(0, 1);
		Instantiate(zombie[index],new Vector3(GameObject.Find("Main Camera").transform.position.x+7,GameObject.Find("Main Camera").transform.position.y+1.5f,0f),Quaternion.identity);
		yield return new WaitForSeconds(0.5f); 
		isCreate = false;
	}
}

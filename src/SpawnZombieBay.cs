/*
 * While btn_Start.isStart holds, spawns one of three zombie prefabs right of the camera at a
 * random height, 1 in 600 per frame, at least 1.5 seconds apart.
 */
using UnityEngine;
using System.Collections;

public class SpawnZombieBay : MonoBehaviour {
	int random,index;
	float height;
	public GameObject[] zombie ;
	
	bool isCreate;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (btn_Start.isStart && !isCreate)
        {
            random = Random.Range(0, 600);
            if (random == 1)
            {
                StartCoroutine("wait");
                isCreate = true;
            }
        }
	
	}
	IEnumerator wait()
	{
        // Float Range includes both ends, so the spawn sits from 0.2 below to 1.5 above the
        // camera's y.
        height = Random.Range(-0.2f, 1.5f);
        index = Random.Range(0, 3);
		Instantiate(zombie[index],new Vector3(GameObject.Find("Main Camera").transform.position.x+7,
        GameObject.Find("Main Camera").transform.position.y + height, 0f),Quaternion.identity);
		
		yield return new WaitForSeconds(1.5f);
		
		isCreate = false;
	}
}

/*
 * Moves a trap left with the map and destroys it 5 units behind the camera. Hero contact sets the
 * shared isDamage flag and cancels the jump. A Robot hit or a DanLua trigger hides the trap and
 * runs wait, which spawns trapno and destroys both after 0.3 seconds.
 */
using UnityEngine;
using System.Collections;

public class Trap : MonoBehaviour {
	public static bool isDamage;
	// Use this for initialization
	
	public GameObject trapno;
	bool isCreate;
	void Start () {
		isDamage = false;
	}
	
	// Update is called once per frame
	void Update () {

        if (btn_Start.isStart && !Character.isDie && !HomDo.isAnHom)
        {
            if (transform.position.x > GameObject.Find("Main Camera").transform.position.x - 5)
            {
                // The step is per frame and not scaled by time: with MapSpeed 0.03 the trap moves
                // 0.1 units left each frame.
                transform.position += new Vector3(-0.07f - btn_Start.MapSpeed, 0, 0);
            }
            else if (transform.position.x <= GameObject.Find("Main Camera").transform.position.x - 5)
            {
                Destroy(gameObject);
            }
        }
	
	}
	
	
	
	void OnCollisionEnter2D (Collision2D col){
		
		if(col.gameObject.tag=="character"){
			audio.Play();
			gameObject.collider2D.isTrigger=true;
			rigidbody2D.gravityScale = 0f;
			// isDamage is static and shared by every trap, so only the first hit before it is
			// cleared resets the jump flags.
			if(!isDamage){
				btn_Nhay.isClick=false;
				btn_Nhay.isJump=false;
				isDamage=true;
			}
		}
		if (col.gameObject.tag=="Robot"){
			 
			StartCoroutine("wait");
			gameObject.GetComponent<SpriteRenderer>().color   = new Color(1f, 1f, 1f, 0f);
			gameObject.collider2D.isTrigger=true;
        	rigidbody2D.gravityScale = 0f;
        }
			
	}
	void OnTriggerEnter2D (Collider2D coll){
		
		if(coll.gameObject.tag=="DanLua"){
			 
			StartCoroutine("wait");
			gameObject.GetComponent<SpriteRenderer>().color   = new Color(1f, 1f, 1f, 0f);
			gameObject.collider2D.isTrigger=true;
        	rigidbody2D.gravityScale = 0f;
        }
			
	}
	IEnumerator wait()
	{
			Instantiate(trapno, new Vector3(transform.position.x,
			transform.position.y,-2.2f),Quaternion.identity);
		
		
			yield return new WaitForSeconds(0.3f); 
			
			// Removes an object found by the name of the spawned effect's clone, then the trap
			// itself.
			Destroy(GameObject.Find("TrapNo(Clone)"));
			Destroy(gameObject);
	}
}

/*
 * Walks a zombie left with the map while the game runs and HomDo.isAnHom is off, and destroys it 5
 * units behind the camera. Touching the hero spawns matmau on the current hero, lets the zombie
 * pass through and sets the shared isDamage flag. A Robot or any of five bullet tags counts a
 * kill, spawns the die effect and destroys it.
 */
using UnityEngine;

public class Zombie : MonoBehaviour {
	public static bool isDamage;
	// Use this for initialization
	public GameObject matmau;
	public GameObject die;
	bool isCreate;
	void Start () {
		// Static flag: spawning any new Zombie clears it for all of them.
		isDamage = false;
	}

	// Update is called once per frame
	void Update () {

        if (btn_Start.isStart && !HomDo.isAnHom)
        {
            if (transform.position.x > GameObject.Find("Main Camera").transform.position.x - 5)
            {
                // With MapSpeed 0.025 this is 0.1 units left each frame; unlike Trap,
                // Character.isDie does not stop it.
                transform.position += new Vector3(-0.075f - btn_Start.MapSpeed, 0, 0);
            }
            else if (transform.position.x <= GameObject.Find("Main Camera").transform.position.x - 5)
            {
                Destroy(gameObject);
            }
        }
	
	}
	
	
	
	void OnCollisionEnter2D (Collision2D col){
		
		if(col.gameObject.tag=="character"){
			
			
			// The effect spawns 0.2 below the clone named for CurrentHero 1 to 5; any other value
			// spawns nothing.
			if(HomDo.CurrentHero==1){
				Instantiate(matmau, new Vector3(GameObject.Find("Character1(Clone)").transform.position.x,
				GameObject.Find("Character1(Clone)").transform.position.y-0.2f,-2f),Quaternion.identity);
			}
			else if(HomDo.CurrentHero==2){
				Instantiate(matmau, new Vector3(GameObject.Find("Character2(Clone)").transform.position.x,
				GameObject.Find("Character2(Clone)").transform.position.y-0.2f,-2f),Quaternion.identity);
			}
			else if(HomDo.CurrentHero==3){
				Instantiate(matmau, new Vector3(GameObject.Find("Character3(Clone)").transform.position.x,
				GameObject.Find("Character3(Clone)").transform.position.y-0.2f,-2f),Quaternion.identity);
			}
			else if(HomDo.CurrentHero==4){
				Instantiate(matmau, new Vector3(GameObject.Find("Character4(Clone)").transform.position.x,
				GameObject.Find("Character4(Clone)").transform.position.y-0.2f,-2f),Quaternion.identity);
			}
			else if(HomDo.CurrentHero==5){
				Instantiate(matmau, new Vector3(GameObject.Find("Character5(Clone)").transform.position.x,
				GameObject.Find("Character5(Clone)").transform.position.y-0.2f,-2f),Quaternion.identity);
			}
			// Once the collider is a trigger, further OnCollisionEnter2D calls, Robot included,
			// stop, and only the bullet trigger handler can still kill it.
			rigidbody2D.gravityScale = 0f;
			gameObject.collider2D.isTrigger=true;
			btn_Nhay.isJump=false;
			btn_Nhay.isClick=false;
			if(!isDamage){
				isDamage=true;
			}
			
		}
		// isCreate stops a second kill count in the same frame, since Destroy takes effect only at
		// the end of the frame.
		if (col.gameObject.tag=="Robot"&& !isCreate){
			 
			btn_Start.EnemyKill++;
			btn_Nhay.isJump=false;
			btn_Nhay.isClick=false;
			Instantiate(die, new Vector3(transform.position.x,
			transform.position.y-0.2f,-2f),Quaternion.identity);
			Destroy (gameObject);
			isCreate=true;
        }
			
	}
	void OnTriggerEnter2D (Collider2D coll){
		
		if(coll.gameObject.tag=="DanThuong"|| coll.gameObject.tag=="DanNhanh"||coll.gameObject.tag=="DanLua"||coll.gameObject.tag=="DanToa"||
		   coll.gameObject.tag=="DanBazoka"){
			if(!isCreate){
			btn_Start.EnemyKill++;
			Instantiate(die, new Vector3(transform.position.x,
			transform.position.y-0.2f,-2f),Quaternion.identity);
			Destroy (gameObject);
			isCreate=true;}
        }
			
	}
}

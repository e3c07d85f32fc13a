/*
 * Moves a flying zombie left at 0.1 plus MapSpeed per frame and destroys it 7 units behind the
 * camera, pausing when the game is stopped or HomDo.isAnHom is set. A hero collision marks the
 * hero with matmau, turns this zombie into a trigger and raises the shared isDamage flag. A Robot
 * collision or a hit by one of five bullet tags adds to btn_Start.EnemyKill and replaces the
 * zombie with the die effect.
 */
using UnityEngine;

public class ZombieBay : MonoBehaviour {
	public static bool isDamage;
	// Use this for initialization
	bool isCreate;
	public GameObject matmau;
	public GameObject die;
	void Start () {
		isDamage = false;
	}
	
	// Update is called once per frame
	void Update () {

        if (btn_Start.isStart && !HomDo.isAnHom)
        {
            if (transform.position.x > GameObject.Find("Main Camera").transform.position.x - 7)
            {
                transform.position += new Vector3(-0.1f - btn_Start.MapSpeed, 0, 0);
            }
            else if (transform.position.x <= GameObject.Find("Main Camera").transform.position.x - 7)
            {
                Destroy(gameObject);
            }
        }
	
	}
	
	
	void OnCollisionEnter2D (Collision2D col){
		
		if(col.gameObject.tag=="character"){
			// CurrentHero picks which clone, Character1(Clone) to Character5(Clone), gets the
			// effect; values outside 1 to 5 spawn none.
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
			rigidbody2D.gravityScale = 0f;
			// Once it is a trigger, the zombie gets no more collision callbacks, so a Robot can no
			// longer hit it; only the bullet trigger handler remains.
			gameObject.collider2D.isTrigger=true;
			btn_Nhay.isJump=false;
			btn_Nhay.isClick=false;
			if(!isDamage){
				isDamage=true;
			}
			
		}
		// Destroy is deferred to the end of the frame, so isCreate keeps a second Robot or bullet
		// contact in that frame from counting another kill.
		if (col.gameObject.tag=="Robot" && !isCreate){
			btn_Start.EnemyKill++;
			btn_Nhay.isJump=false;
			btn_Nhay.isClick=false;
			
			Instantiate(die, new Vector3(transform.position.x,
			transform.position.y-0.2f,-2f),Quaternion.identity);
			Destroy (gameObject);
			isCreate =true;
        }
			
	}
	void OnTriggerEnter2D (Collider2D coll){
		
		if(coll.gameObject.tag=="DanThuong"|| coll.gameObject.tag=="DanNhanh"||coll.gameObject.tag=="DanLua"||coll.gameObject.tag=="DanToa"||coll.gameObject.tag=="DanBazoka"){
			if(!isCreate){
				btn_Start.EnemyKill++;
			Instantiate(die, new Vector3(transform.position.x,
			transform.position.y-0.2f,-2f),Quaternion.identity);
			Destroy (gameObject);
			isCreate =true;
			}
			
			
        }
			
	}
}

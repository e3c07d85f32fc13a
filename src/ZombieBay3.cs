/*
 * A homing flying zombie. While the game runs and HomDo.isAnHom is off, each frame it starts an
 * iTween move toward the chosen character, or the Robot, until it is 7 units behind the camera,
 * and then it is destroyed. Unlike the other zombies, a hero collision both marks the hero and
 * kills this zombie at once. Robot and bullet hits count a kill through btn_Start.EnemyKill and
 * leave the die effect.
 */
using UnityEngine;

public class ZombieBay3 : MonoBehaviour {
	public static bool isDamage;
	// Use this for initialization
	bool isCreate;
	public GameObject matmau;
	public GameObject die;
	void Start () {
		// Static flag shared by every ZombieBay3; each new instance's Start clears it.
		isDamage = false;
	}
	
	// Update is called once per frame
	void Update () {

        if (btn_Start.isStart && !HomDo.isAnHom)
        {
            if (transform.position.x > GameObject.Find("Main Camera").transform.position.x - 7)
            {
                // The target is chosen by btn_Start.intCharacter, while the collision code uses
                // HomDo.CurrentHero; values outside 1 to 6 start no move.
                if (btn_Start.intCharacter == 1)
                {
                    // Called every frame with the target's current position, so the destination
                    // follows a moving character; the move lasts 1.5 seconds with a sine ease-in.
                    iTween.MoveTo(gameObject,iTween. Hash("position", GameObject.Find("Character1(Clone)").transform.position, "time", 1.5f, "easeType", iTween.EaseType.easeInSine));
                }
                else if (btn_Start.intCharacter == 2)
                {
                    iTween.MoveTo(gameObject,iTween. Hash("position", GameObject.Find("Character2(Clone)").transform.position, "time",1.5f, "easeType", iTween.EaseType.easeInSine));
                }
                else if (btn_Start.intCharacter == 3)
                {
                    iTween.MoveTo(gameObject, iTween.Hash("position", GameObject.Find("Character3(Clone)").transform.position, "time", 1.5f, "easeType", iTween.EaseType.easeInSine));
                }
                else if (btn_Start.intCharacter == 4)
                {
                    iTween.MoveTo(gameObject, iTween.Hash("position", GameObject.Find("Character4(Clone)").transform.position, "time", 1.5f, "easeType", iTween.EaseType.easeInSine));
                }
                else if (btn_Start.intCharacter == 5)
                {
                    iTween.MoveTo(gameObject, iTween.Hash("position", GameObject.Find("Character5(Clone)").transform.position, "time", 1.5f, "easeType", iTween.EaseType.easeInSine));
                }
                else if (btn_Start.intCharacter == 6)
                {
                    // Toward the Robot the move time is 1 second instead of 1.5.
                    iTween.MoveTo(gameObject, iTween.Hash("position", GameObject.Find("Robot(Clone)").transform.position, "time", 1, "easeType", iTween.EaseType.easeInSine));
                }
            }
            else if (transform.position.x <= GameObject.Find("Main Camera").transform.position.x - 7)
            {
                Destroy(gameObject);
            }
        }
	}
	
	
	void OnCollisionEnter2D (Collision2D col){
		
		if(col.gameObject.tag=="character"){
			if(HomDo.CurrentHero==1){
				// The matmau effect goes 0.2 below the active hero's clone; CurrentHero outside 1
				// to 5 spawns none.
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
			// Collision is turned off here even though the zombie is destroyed below, so no
			// further contact is handled before removal.
			rigidbody2D.gravityScale = 0f;
			gameObject.collider2D.isTrigger=true;
			btn_Nhay.isJump=false;
			btn_Nhay.isClick=false;
			// Unlike other zombies it dies on every hero hit, and no kill is counted; the shared
			// flag is set for HearthController.
			if(!isDamage){
				isDamage=true;
			}
			Instantiate(die, new Vector3(transform.position.x,
			transform.position.y-0.2f,-2f),Quaternion.identity);
			Destroy (gameObject);
			
		}
		// isCreate keeps a second Robot or bullet hit in the same frame, before the deferred
		// Destroy, from counting another kill.
		if (col.gameObject.tag=="Robot" && !isCreate){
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
		
		// Each of the five bullet tags counts as a kill; any other trigger is ignored.
		if(coll.gameObject.tag=="DanThuong"|| coll.gameObject.tag=="DanNhanh" ||coll.gameObject.tag=="DanLua"||coll.gameObject.tag=="DanToa" ||coll.gameObject.tag=="DanBazoka"){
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

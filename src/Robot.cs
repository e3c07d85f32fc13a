/*
 * Drives the Robot hero form every frame while btn_Start.isStart is set. If neither Character
 * death flag is set, it keeps the camera 2.5 to its right, turns a queued btn_Nhay jump into one
 * impulse, and once GameControl1.quaman is set it rises to the right and starts the clear
 * coroutine a single time. Touching the road resets the jump flags, while FloorBat or FloorDie set
 * the shared death flags that every form reads.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Robot hero form (HomDo.CurrentHero 6). It has no gun and no hurt reactions: zombies and traps
/// that touch it break by their own scripts.
/// </summary>
public class Robot : MonoBehaviour {
	
	public float jumpHeigh;
	
	public GameObject QuaMan;
	
	private bool isCreate;
	
	/// <summary>
	/// Start claims form 6 and clears both death flags, so a new Robot starts alive.
	/// </summary>
	void Start(){
		btn_Start.intCharacter = 6;
		HomDo.CurrentHero  = 6;
		Character.isDie = false;
		Character.isDie2 = false;
	}
	void Update(){
	
		if(btn_Start.isStart){
			if(!Character.isDie&&!Character.isDie2){
				if(GameControl1.quaman == false){
					GameObject.Find("Main Camera").transform.position = new Vector3(transform.position.x+2.5f, GameObject.Find("Main Camera").transform.position.y, -10);
				}else if(GameControl1.quaman == true){
					// At 60 frames per second this moves the Robot 6 units a second right and 24
					// up, while the camera drifts 6 a second left.
					transform.position += new Vector3(0.1f, 0.4f, 0);
					GameObject.Find("Main Camera").transform.position += new Vector3(-0.1f, 0, 0);
					// This branch runs every frame, so isCreate keeps the coroutine to a single
					// start.
					if(!isCreate){
						StartCoroutine("quaman");
						isCreate = true;
					}
				}
				if(btn_Nhay.isJump){
					// AddForce adds force times 0.02 to the velocity: 300 gives 6 units a second
					// upward. Against 9.81 gravity that rises about 1.8 units, and clearing isJump
					// makes one tap one impulse.
					rigidbody2D.AddForce(Vector3.up*jumpHeigh);
					btn_Nhay.isJump = false;
				}
			}else if(Character.isDie){
				gameObject.rigidbody2D.gravityScale = 1;
				// The engine lands only bodies that are not triggers, so from here the Robot falls
				// through the road toward FloorDie.
				gameObject.collider2D.isTrigger = true;
			}
		}
		
	}
	void OnCollisionEnter2D(Collision2D col){
		if(col.gameObject.tag == "road"){
			btn_Nhay.isClick = false;
			btn_Nhay.isJump = false;
		}
		if(col.gameObject.tag == "FloorBat"){
			btn_Start.hearth = 0;
			Character.isDie = true;
		}
		
	}
	void OnTriggerEnter2D (Collider2D coll)
	{
		if(coll.gameObject.tag == "FloorDie"){
			btn_Start.hearth = 0;
			// Unlike FloorBat, FloorDie also ends the run.
			btn_Start.isStart = false;
			Character.isDie = true;
		}
	}
	/// <summary>
	/// The same clear sequence as the other hero forms.
	/// </summary>
	IEnumerator quaman(){
		// Find returns the first match only, so at most one clone of each name is removed.
		Destroy(GameObject.Find("Trap3(Clone)"));
		Destroy(GameObject.Find("Trap4(Clone)"));
		Destroy(GameObject.Find("Zombie12(Clone)"));
		Destroy(GameObject.Find("Zombie21(Clone)"));
		Destroy(GameObject.Find("Zombie31(Clone)"));
		Destroy(GameObject.Find("Zombie41(Clone)"));
		Destroy(GameObject.Find("Zombie51(Clone)"));
		Instantiate(QuaMan, new Vector3(GameObject.Find("UI Root").transform.position.x, GameObject.Find("UI Root").transform.position.y,0), Quaternion.identity);
		// The clone was added to the scene when it was made, so Find sees it in this same frame.
		GameObject.Find("Clear(Clone)").transform.parent = GameObject.Find("UI Root").transform;
		GameObject.Find("Clear(Clone)").transform.localScale = new Vector3(1,1,1);
		yield return new WaitForSeconds(1);
		// After one second CurrentMap 5 wraps back to Gameplay, and a value outside 1 to 5 loads
		// nothing.
		if(btn_Pause.CurrentMap==1){
			Application.LoadLevel("Gameplay2");
		}
		else if(btn_Pause.CurrentMap==2){
			Application.LoadLevel("Gameplay3");
		}
		else if(btn_Pause.CurrentMap==3){
			Application.LoadLevel("Gameplay4");
		}
		else if(btn_Pause.CurrentMap==4){
			Application.LoadLevel("Gameplay5");
		}
		else if(btn_Pause.CurrentMap==5){
			Application.LoadLevel("Gameplay");
		}
	}
}

/*
 * Runs the third player form, which works like Character2 with its own animations. It also sets
 * btn_Start.isStart in Start, so the run goes on as soon as the form appears. Its shot budget,
 * btn_Start.TimeChar3, starts at 36 and drops by 3 per shot. When the budget is spent, the form
 * spawns character1 where it stands, adds the iconSung copy under UI Root, sets intCharacter to 1
 * and destroys itself. Death and damage state are shared statics on Character, Zombie, ZombieBay
 * and Trap.
 */
using UnityEngine;
using System.Collections;

public class Character3 : MonoBehaviour {
	
	public float jumpHeigh;
	
	private Animator character;
	public GameObject retry;
	public GameObject QuaMan;
	public GameObject character1;
	public GameObject iconSung;
	
	private bool isCreate;
	
	void Start(){
		// The value is static, so it is set afresh on every pickup; at 3 per shot, 36 allows 12
		// shots.
		btn_Start.TimeChar3 = 36;
		btn_Start.intCharacter = 3;
		HomDo.CurrentHero  = 3;
		Character.isDie = false;
		// Setting isStart here means Update acts from the first frame, whatever the previous form
		// left.
		btn_Start.isStart = true;
		Character.isDie2 = false;
		character = GetComponent<Animator>();
		
	}
	void Update(){
	
		if(btn_Start.isStart){
			if(!Character.isDie&&!Character.isDie2){
				Destroy(GameObject.Find("DanLua(Clone)"));
				if(GameControl1.quaman == false){
					// The camera's x follows the player with a 2.5 offset; a player at x = 10
					// gives a camera at x = 12.5.
					GameObject.Find("Main Camera").transform.position = new Vector3(transform.position.x+2.5f, GameObject.Find("Main Camera").transform.position.y, -10);
				}else if(GameControl1.quaman == true){
					transform.position += new Vector3(0.1f, 0.4f, 0);
					GameObject.Find("Main Camera").transform.position += new Vector3(-0.1f, 0, 0);
					// isCreate makes the quaman coroutine start only once, while the player keeps
					// drifting each frame.
					if(!isCreate){
						StartCoroutine("quaman");
						isCreate = true;
					}
				}
				if(btn_Nhay.isJump){
					rigidbody2D.AddForce(Vector3.up*jumpHeigh);
						StartCoroutine("jump");
						btn_Nhay.isJump = false;
				}
				if(btn_Shot.isShot){
					// After 11 shots the budget is 3, and the twelfth shot brings it to 0 and
					// starts the swap below.
					btn_Start.TimeChar3-=3;
					character.Play("CharShot3");
					btn_Shot.isShot = false;
				}
				if(btn_Start.TimeChar3 <= 0){
					// The new object appears at this form's x and y, with z at 0.
					Instantiate(character1, new Vector3(transform.position.x, transform.position.y,0), Quaternion.identity);
					btn_Start.intCharacter = 1;
					Instantiate(iconSung, new Vector3(GameObject.Find("UI Root").transform.position.x, 
				                                  GameObject.Find("UI Root").transform.position.y+0.82f,0), Quaternion.identity);
					// Setting a parent keeps the world scale, so the local scale is set back to 1
					// under UI Root. This form is destroyed only after that.
					GameObject.Find("iconSung1(Clone)").transform.parent = GameObject.Find("UI Root").transform;
					GameObject.Find("iconSung1(Clone)").transform.localScale = new Vector3(1,1,1);
					Destroy(gameObject);
				}
			}else if(Character.isDie){
				character.Play("CharDie3");
				gameObject.rigidbody2D.gravityScale = 1;
				// After a FloorBat hit isStart stays on, so this fall with gravity 1 and a trigger
				// collider runs every frame.
				gameObject.collider2D.isTrigger = true;
				Debug.Log ("aa");
			}else if(Character.isDie2){
				character.Play("CharDie3");
				gameObject.rigidbody2D.gravityScale = 1.5f;
				// This adds a drift of 0.1 left and 0.02 down per frame to gravity 1.5 while the
				// collider stays solid.
				transform.position +=new Vector3(-0.1f, -0.02f, 0);
				gameObject.collider2D.isTrigger = false;
				Debug.Log ("bb");
			}
			// These checks are outside the alive branch, so hits are still handled during a fall
			// while isStart is on.
			if(Zombie.isDamage){
				StartCoroutine("dau");
			}
			if(ZombieBay.isDamage){
				StartCoroutine("dau3");
			}
			if(Trap.isDamage){
				StartCoroutine("dau2");
			}
		}
		
	}
	void OnCollisionEnter2D(Collision2D col){
		if(col.gameObject.tag == "road"){
			// A road landing clears btn_Nhay's flags only when no shot is pending.
			if(!btn_Shot.isShot){
				audio.Play();
				btn_Nhay.isClick = false;
				btn_Nhay.isJump = false;
			}
		}
		if(col.gameObject.tag == "FloorBat"){
			audio.Stop();
			btn_Start.hearth = 0;
			Character.isDie = true;
			character.Play("CharDie3");
		}
		
	}
	void OnTriggerEnter2D (Collider2D coll)
	{
		if(coll.gameObject.tag == "FloorDie"){
			audio.Stop();
			btn_Start.hearth = 0;
			// With isStart cleared, Update does nothing more, so no fall branch follows this hit.
			btn_Start.isStart = false;
			Character.isDie = true;
		}
	}
	IEnumerator jump(){
		audio.Stop();
		character.Play("CharNhay3");
		yield return new WaitForSeconds(0.7f);
		character.Play("CharRun3");
		btn_Nhay.isJump = false;
	}
	IEnumerator dau3(){
		character.Play("CharDau3");
		yield return new WaitForSeconds(0.2f);
		HearthController.isTruMau3 = false;
		ZombieBay.isDamage = false;
	}
	IEnumerator dau(){
		character.Play("CharDau3");
		yield return new WaitForSeconds(0.2f);
		HearthController.isTruMau1 = false;
		Zombie.isDamage = false;
	}
	IEnumerator dau2(){
		character.Play("CharDau3");
		yield return new WaitForSeconds(0.2f);
		HearthController.isTruMau2 = false;
		Trap.isDamage = false;
	}
	IEnumerator quaman(){
		Destroy(GameObject.Find("Trap3(Clone)"));
		Destroy(GameObject.Find("Trap4(Clone)"));
		Destroy(GameObject.Find("Zombie12(Clone)"));
		Destroy(GameObject.Find("Zombie21(Clone)"));
		Destroy(GameObject.Find("Zombie31(Clone)"));
		Destroy(GameObject.Find("Zombie41(Clone)"));
		Destroy(GameObject.Find("Zombie51(Clone)"));
		Instantiate(QuaMan, new Vector3(GameObject.Find("UI Root").transform.position.x, GameObject.Find("UI Root").transform.position.y,0), Quaternion.identity);
		GameObject.Find("Clear(Clone)").transform.parent = GameObject.Find("UI Root").transform;
		GameObject.Find("Clear(Clone)").transform.localScale = new Vector3(1,1,1);
		yield return new WaitForSeconds(1);
		// Maps 1 to 4 load the next numbered scene and map 5 returns to Gameplay; other values
		// load nothing.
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

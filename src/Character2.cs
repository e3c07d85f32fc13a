/*
 * Runs the second player form. It runs, jumps and takes hits as Character does, but with its own
 * animation names and a limited number of shots. Each shot lowers btn_Start.TimeChar2 by one. When
 * the count reaches zero, the form spawns character1 at its own position, puts an iconSung copy
 * under UI Root, sets btn_Start.intCharacter back to 1 and destroys itself. Death state comes from
 * Character's static flags, and the same quaman coroutine leads to the next scene.
 */
using UnityEngine;
using System.Collections;

public class Character2 : MonoBehaviour {
	
	public float jumpHeigh;
	
	private Animator character;
	public GameObject retry;
	public GameObject QuaMan;
	public GameObject character1;
	public GameObject iconSung;
	
	private bool isCreate;
	
	void Start(){
		// Shot budget for this form. It is static, so it is set afresh here on every pickup.
		btn_Start.TimeChar2 = 20;
		btn_Start.intCharacter = 2;
		HomDo.CurrentHero  = 2;
		// The death flags live on Character, so they are cleared here and this form starts alive.
		Character.isDie = false;
		Character.isDie2 = false;
		character = GetComponent<Animator>();
		
	}
	void Update(){
	
		if(btn_Start.isStart){
			if(!Character.isDie&&!Character.isDie2){
				Destroy(GameObject.Find("DanLua(Clone)"));
				if(GameControl1.quaman == false){
					// The camera's x tracks the player with a 2.5 offset; y stays put and z stays
					// -10.
					GameObject.Find("Main Camera").transform.position = new Vector3(transform.position.x+2.5f, GameObject.Find("Main Camera").transform.position.y, -10);
				}else if(GameControl1.quaman == true){
					transform.position += new Vector3(0.1f, 0.4f, 0);
					GameObject.Find("Main Camera").transform.position += new Vector3(-0.1f, 0, 0);
					// isCreate makes the scene-change coroutine start only once, however many
					// frames quaman stays true.
					if(!isCreate){
						StartCoroutine("quaman");
						isCreate = true;
					}
				}
				if(btn_Nhay.isJump){
					rigidbody2D.AddForce(Vector3.up*jumpHeigh);
						StartCoroutine("jump");
						// The flag is cleared at once so one press adds the force a single time.
						btn_Nhay.isJump = false;
				}
				if(btn_Shot.isShot){
					// With the budget of 20 from Start, the twentieth shot brings TimeChar2 to 0,
					// and the swap below runs in that same frame.
					btn_Start.TimeChar2--;
					character.Play("CharShot2");
					btn_Shot.isShot = false;
				}
				if(btn_Start.TimeChar2<=0){
					// The replacement appears at this form's x and y, with z set to 0.
					Instantiate(character1, new Vector3(transform.position.x, transform.position.y,0), Quaternion.identity);
					btn_Start.intCharacter = 1;
					Instantiate(iconSung, new Vector3(GameObject.Find("UI Root").transform.position.x, 
				                                  GameObject.Find("UI Root").transform.position.y+0.82f,0), Quaternion.identity);
					// Setting a parent keeps the world scale, so the local scale is reset to 1 to
					// fit UI Root. This form is destroyed only after the new objects exist.
					GameObject.Find("iconSung1(Clone)").transform.parent = GameObject.Find("UI Root").transform;
					GameObject.Find("iconSung1(Clone)").transform.localScale = new Vector3(1,1,1);
					Destroy(gameObject);
				}
			}else if(Character.isDie){
				character.Play("CharDie2");
				gameObject.rigidbody2D.gravityScale = 1;
				// A trigger collider with gravity 1 lets the body drop through the ground. This
				// runs every frame after a FloorBat hit, because isStart stays on.
				gameObject.collider2D.isTrigger = true;
				Debug.Log ("aa");
			}else if(Character.isDie2){
				character.Play("CharDie2");
				gameObject.rigidbody2D.gravityScale = 1.5f;
				// This adds a drift of 0.1 left and 0.02 down per frame to gravity 1.5, and the
				// collider stays solid.
				transform.position +=new Vector3(-0.1f, -0.02f, 0);
				gameObject.collider2D.isTrigger = false;
				Debug.Log ("bb");
			}
			// These three checks sit outside the alive branch, so hit coroutines also start during
			// a death fall as long as isStart is on.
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
		// Landing on road clears btn_Nhay's flags unless a shot is still pending.
		if(col.gameObject.tag == "road"){
			if(!btn_Shot.isShot){
				audio.Play();
				btn_Nhay.isClick = false;
				btn_Nhay.isJump = false;
			}
		}
		if(col.gameObject.tag == "FloorBat"){
			audio.Stop();
			character.Play("CharDie2");
			btn_Start.hearth = 0;
			Character.isDie = true;
		}
		
	}
	void OnTriggerEnter2D (Collider2D coll)
	{
		if(coll.gameObject.tag == "FloorDie"){
			audio.Stop();
			btn_Start.hearth = 0;
			// Clearing isStart stops Update entirely, so no fall branch plays after this hit.
			btn_Start.isStart = false;
			Character.isDie = true;
		}
	}
	IEnumerator jump(){
		audio.Stop();
		character.Play("CharNhay2");
		yield return new WaitForSeconds(0.7f);
		character.Play("CharRun2");
		btn_Nhay.isJump = false;
	}
	IEnumerator dau(){
		character.Play("CharDau2");
		yield return new WaitForSeconds(0.2f);
		HearthController.isTruMau1 = false;
		Zombie.isDamage = false;
	}
	IEnumerator dau3(){
		character.Play("CharDau2");
		yield return new WaitForSeconds(0.2f);
		HearthController.isTruMau3 = false;
		ZombieBay.isDamage = false;
	}
	IEnumerator dau2(){
		character.Play("CharDau2");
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
		// Maps 1 to 4 go to the next numbered scene and map 5 returns to Gameplay; any other value
		// stays put.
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

/*
 * Runs the base player form. While btn_Start.isStart is set, Update keeps the camera 2.5 units
 * ahead of the player, turns the btn_Nhay and btn_Shot flags into a jump force and a shot
 * animation, and starts a short hit coroutine for each enemy damage flag it finds set. Collisions
 * with objects tagged road, FloorBat or FloorDie clear jump input or set the death flag, and
 * Update then plays that flag out as a fall. When GameControl1.quaman becomes true, the quaman
 * coroutine runs once and loads the next gameplay scene.
 */
using UnityEngine;
using System.Collections;

public class Character : MonoBehaviour {
	
	public float jumpHeigh;
	
	private Animator character;
	/// <summary>
	/// These are static, so Character2, Character3 and Character4 read and reset the same two flags
	/// through Character.
	/// </summary>
	public static bool isDie;
	public static bool isDie2;
	public GameObject retry;
	public GameObject QuaMan;
	
	private bool isCreate;
	
	void Start(){
		btn_Start.intCharacter = 1;
		HomDo.CurrentHero  = 1;
		isDie = false;
		isDie2 = false;
		character = GetComponent<Animator>();
		
	}
	void Update(){
	
		if(btn_Start.isStart){
			if(!isDie&&!isDie2){
				Destroy(GameObject.Find("DanLua(Clone)"));
				if(GameControl1.quaman == false){
					// Only the camera's x follows the player, with a 2.5 offset, while y stays put
					// and z is fixed at -10; a player at x = 4 puts the camera at x = 6.5.
					GameObject.Find("Main Camera").transform.position = new Vector3(transform.position.x+2.5f, GameObject.Find("Main Camera").transform.position.y, -10);
				}else if(GameControl1.quaman == true){
					transform.position += new Vector3(0.1f, 0.4f, 0);
					GameObject.Find("Main Camera").transform.position += new Vector3(-0.1f, 0, 0);
					// isCreate keeps the coroutine from starting again on later frames, while the
					// player keeps drifting up and right each frame.
					if(!isCreate){
						StartCoroutine("quaman");
						isCreate = true;
					}
				}
				if(btn_Nhay.isJump){
					rigidbody2D.AddForce(Vector3.up*jumpHeigh);
					StartCoroutine("jump");
					// The flag is cleared at once so that one press adds the force only once.
					btn_Nhay.isJump = false;
				}
				if(btn_Shot.isShot){
					character.Play("CharShot1");
					btn_Shot.isShot = false;
				}
				// The flag stays true until dau clears it 0.2 s later, so a new dau is started on
				// every frame until then.
				if(Zombie.isDamage){
					StartCoroutine("dau");
				}
				if(ZombieBay.isDamage){
					StartCoroutine("dau3");
				}
				if(Trap.isDamage){
					StartCoroutine("dau2");
				}
			}else if(isDie){
				character.Play("CharDie");
				// A FloorBat hit leaves isStart on, so this branch runs every frame. With gravity
				// 1 and a trigger collider, the body drops through the ground.
				gameObject.rigidbody2D.gravityScale = 1;
				gameObject.collider2D.isTrigger = true;
				Debug.Log ("aa");
			}else if(isDie2){
				character.Play("CharDie");
				gameObject.rigidbody2D.gravityScale = 1.5f;
				// Each frame this moves the body 0.1 left and 0.02 down on top of gravity 1.5, and
				// the collider stays solid.
				transform.position +=new Vector3(-0.1f, -0.02f, 0);
				gameObject.collider2D.isTrigger = false;
				Debug.Log ("bb");
			}
		}
		
	}
	void OnCollisionEnter2D(Collision2D col){
		if(col.gameObject.tag == "road"){
			if(!btn_Shot.isShot){
				audio.Play();
				btn_Nhay.isClick = false;
				btn_Nhay.isJump = false;
			}
		}
		if(col.gameObject.tag == "FloorBat"){
			audio.Stop();
			character.Play("CharDie");
			btn_Start.hearth = 0;
			isDie = true;
		}
		
	}
	void OnTriggerEnter2D (Collider2D coll)
	{
		if(coll.gameObject.tag == "FloorDie"){
			audio.Stop();
			btn_Start.hearth = 0;
			// Clearing isStart here skips all of Update, so the isDie fall branch does not run
			// after this hit.
			btn_Start.isStart = false;
			isDie = true;
		}
	}
	IEnumerator jump(){
		audio.Stop();
		character.Play("CharNhay");
		yield return new WaitForSeconds(0.7f);
		character.Play("CharRun1");
		btn_Nhay.isJump = false;
	}
	IEnumerator dau(){
		character.Play("CharDau");
		yield return new WaitForSeconds(0.2f);
		HearthController.isTruMau1 = false;
		Zombie.isDamage = false;
	}
	IEnumerator dau3(){
		character.Play("CharDau");
		yield return new WaitForSeconds(0.2f);
		HearthController.isTruMau3 = false;
		ZombieBay.isDamage = false;
	}
	IEnumerator dau2(){
		character.Play("CharDau");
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
		// Setting a parent keeps the world scale, so the local scale is reset to 1 to match UI
		// Root.
		GameObject.Find("Clear(Clone)").transform.parent = GameObject.Find("UI Root").transform;
		GameObject.Find("Clear(Clone)").transform.localScale = new Vector3(1,1,1);
		yield return new WaitForSeconds(1);
		// Maps 1 to 4 load the next numbered scene and map 5 goes back to Gameplay; any other
		// value loads nothing.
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

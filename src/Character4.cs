/*
 * Runs the fourth player form, which follows Character3's pattern with its own animation names.
 * Start sets btn_Start.isStart, and the budget btn_Start.TimeChar4 starts at 10 and drops by one
 * per shot. Once the budget is spent, Update spawns character1 at the form's position, places an
 * iconSung copy under UI Root, sets intCharacter to 1 and destroys this object. Falls come from
 * Character's shared static death flags, and the quaman coroutine clears named enemies before
 * loading the next scene.
 */
using UnityEngine;
using System.Collections;

public class Character4 : MonoBehaviour {
	
	public float jumpHeigh;
	
	private Animator character;
	public GameObject retry;
	public GameObject QuaMan;
	
	private bool isCreate;
	public GameObject character1;
	public GameObject iconSung;
	void Start(){
		// The value is static, so each pickup sets it again; at one per shot this gives 10 shots.
		btn_Start.TimeChar4 = 10;
		btn_Start.intCharacter = 4;
		HomDo.CurrentHero  = 4;
		Character.isDie = false;
		// Turning isStart on here lets Update act at once for this form.
		btn_Start.isStart = true;
		Character.isDie2 = false;
		character = GetComponent<Animator>();
		
	}
	void Update(){
	
		if(btn_Start.isStart){
			if(!Character.isDie&&!Character.isDie2){
				Destroy(GameObject.Find("DanLua(Clone)"));
				if(GameControl1.quaman == false){
					// The camera's x tracks the player with a 2.5 offset, and its y and z do not
					// change.
					GameObject.Find("Main Camera").transform.position = new Vector3(transform.position.x+2.5f, GameObject.Find("Main Camera").transform.position.y, -10);
				}else if(GameControl1.quaman == true){
					transform.position += new Vector3(0.1f, 0.4f, 0);
					GameObject.Find("Main Camera").transform.position += new Vector3(-0.1f, 0, 0);
					// isCreate stops the coroutine from being started again on the frames after
					// quaman turns true.
					if(!isCreate){
						StartCoroutine("quaman");
						isCreate = true;
					}
				}
				if(btn_Nhay.isJump){
					rigidbody2D.AddForce(Vector3.up*jumpHeigh);
						StartCoroutine("jump");
						// The flag is cleared right away so the force is added only once per
						// press.
						btn_Nhay.isJump = false;
				}
				if(btn_Shot.isShot){
					btn_Start.TimeChar4--;
					character.Play("CharShot4");
					btn_Shot.isShot = false;
				}
				// The tenth shot brings the budget from 1 to 0, and the swap happens in that same
				// frame.
				if(btn_Start.TimeChar4 <= 0){
					Instantiate(character1, new Vector3(transform.position.x, transform.position.y,0), Quaternion.identity);
					btn_Start.intCharacter = 1;
					Instantiate(iconSung, new Vector3(GameObject.Find("UI Root").transform.position.x, 
				                                  GameObject.Find("UI Root").transform.position.y+0.82f,0), Quaternion.identity);
					// Setting a parent keeps the world scale, so the local scale is reset to 1
					// under UI Root before this form is destroyed.
					GameObject.Find("iconSung1(Clone)").transform.parent = GameObject.Find("UI Root").transform;
					GameObject.Find("iconSung1(Clone)").transform.localScale = new Vector3(1,1,1);
					Destroy(gameObject);
				}
			}else if(Character.isDie){
				character.Play("CharDie4");
				gameObject.rigidbody2D.gravityScale = 1;
				// With isStart still on after a FloorBat hit, this fall with gravity 1 and a
				// trigger collider runs every frame.
				gameObject.collider2D.isTrigger = true;
				Debug.Log ("aa");
			}else if(Character.isDie2){
				character.Play("CharDie4");
				gameObject.rigidbody2D.gravityScale = 1.5f;
				// This drifts the body 0.1 left and 0.02 down per frame on top of gravity 1.5, and
				// the collider stays solid.
				transform.position +=new Vector3(-0.1f, -0.02f, 0);
				gameObject.collider2D.isTrigger = false;
				Debug.Log ("bb");
			}
			// These checks are outside the alive branch, so hit coroutines also run during a fall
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
			character.Play("CharDie4");
		}
		
	}
	void OnTriggerEnter2D (Collider2D coll)
	{
		if(coll.gameObject.tag == "FloorDie"){
			audio.Stop();
			btn_Start.hearth = 0;
			// Clearing isStart stops all of Update, so no fall branch plays after this.
			btn_Start.isStart = false;
			Character.isDie = true;
		}
	}
	IEnumerator jump(){
		audio.Stop();
		character.Play("CharNhay4");
		yield return new WaitForSeconds(0.7f);
		character.Play("CharRun4");
		btn_Nhay.isJump = false;
	}
	IEnumerator dau(){
		character.Play("CharDau4");
		yield return new WaitForSeconds(0.2f);
		HearthController.isTruMau1 = false;
		Zombie.isDamage = false;
	}
	IEnumerator dau3(){
		character.Play("CharDau4");
		yield return new WaitForSeconds(0.2f);
		HearthController.isTruMau3 = false;
		ZombieBay.isDamage = false;
	}
	IEnumerator dau2(){
		character.Play("CharDau4");
		yield return new WaitForSeconds(0.2f);
		HearthController.isTruMau2 = false;
		Trap.isDamage = false;
	}
	/// <summary>
	/// Find returns one object per name, so only the first match of each clone is destroyed.
	/// </summary>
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

/*
 * Drives hero five while a run is active: each frame the camera follows it, button flags from
 * btn_Nhay and btn_Shot become a jump force or a shot animation, and the hero swaps itself for
 * hero one when its charges run out. Shared static flags carry all state: Character.isDie and
 * isDie2 pick one of two death motions, GameControl1.quaman starts the level-end flight, and the
 * damage flags of Zombie, ZombieBay and Trap are cleared here 0.2 s after they are set, which lets
 * HearthController take a heart for the next hit.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Hero five, a weapon form: each shot spends one charge from btn_Start.TimeChar5, and at
/// zero it swaps back to hero one.
/// </summary>
public class Character5 : MonoBehaviour {
public float jumpHeigh;
	private Animator character;

	public GameObject retry;
	public GameObject QuaMan;

	public GameObject character1;
	public GameObject iconSung1;

	/// <summary>
	/// Guards the level-end coroutine so it starts once, even though quaman stays true on every
	/// later frame.
	/// </summary>
	private bool isCreate;
	// Use this for initialization
	void Start () 
	{
			// Ten charges: one is spent per shot press, so the tenth press brings the count to 0
			// and the swap below runs in that same Update.
			btn_Start.TimeChar5 = 10;
			btn_Start.intCharacter = 5;
			// HomDo reads this value to know it must look up "Character5(Clone)".
			HomDo.CurrentHero = 5;
			Character.isDie = false;
			Character.isDie2 = false;
			btn_Start.isStart = true;
			character = GetComponent<Animator>();
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(btn_Start.isStart)
		{
			if(!Character.isDie && !Character.isDie2)
			{
		if(!GameControl1.quaman)
		{
				// Keeps the hero 2.5 units left of the camera centre; only x follows, y is kept
				// and z is fixed at -10.
				GameObject.Find("Main Camera").transform.position = new Vector3(transform.position.x + 2.5f,GameObject.Find("Main Camera").transform.position.y,-10);
		}else if(GameControl1.quaman)
		{
						// Level end: the hero climbs by (0.1, 0.4) per frame while the camera
						// slides back, until the coroutine loads the next scene.
						transform.position += new Vector3(0.1f,0.4f,0);
						GameObject.Find("Main Camera").transform.position += new Vector3(-0.1f,0,0);
						if(!isCreate)
						{
							StartCoroutine("quaman");
							isCreate = true;
						}
		}

		if(btn_Nhay.isJump)
		{
			rigidbody2D.AddForce(Vector2.up * jumpHeigh);
			StartCoroutine("jump");
			// Cleared here so one press gives one impulse; the jump coroutine clears it again
			// after 0.7 s.
			btn_Nhay.isJump = false;

		}

		if(btn_Shot.isShot)
		{
			btn_Start.TimeChar5 --;
			character.Play("CharShot5");
			// Cleared so each press spends exactly one charge.
			btn_Shot.isShot = false;
		}

		if(btn_Start.TimeChar5 <= 0)
		{
			Instantiate(character1, new Vector3 (transform.position.x, transform.position.y, 0), Quaternion.identity);
			btn_Start.intCharacter = 1;
			Instantiate(iconSung1,new Vector3 (GameObject.Find ("UI Root").transform.position.x,GameObject.Find ("UI Root").transform.position.y + 0.82f, 0), Quaternion.identity);
			// Setting parent keeps the world scale, so localScale is set back to 1 to take on UI
			// Root's scale.
			GameObject.Find ("iconSung1(Clone)").transform.parent = GameObject.Find ("UI Root").transform;
			GameObject.Find ("iconSung1(Clone)").transform.localScale = new Vector3(1f,1f,1f);
			// Runs last, after the replacement hero and icon exist and intCharacter already reads
			// 1.
			Destroy (gameObject);
		}
			}else if(Character.isDie)
			{
				character.Play ("CharDie5");
				// Normal gravity plus a trigger collider lets the body fall through the ground.
				gameObject.rigidbody2D.gravityScale = 1f;
				gameObject.collider2D.isTrigger = true;
				Debug.Log ("aa");
			}else if(Character.isDie2)
			{
				character.Play ("CharDie5");
				// Heavier gravity and a left-down drift each frame, while the collider stays
				// solid.
				gameObject.rigidbody2D.gravityScale = 1.5f;
				transform.position +=  new Vector3(-0.1f,-0.02f,0);
				gameObject.collider2D.isTrigger = false;
				Debug.Log ("bb");
			}

		// Each coroutine clears its isTruMau flag and then the damage flag, so the next hit of
		// that kind can take another heart.
		if(ZombieBay.isDamage)
		{
			StartCoroutine("dau3");
		}
		
		if(Zombie.isDamage)
		{
			StartCoroutine("dau");
		}
		
		if(Trap.isDamage)
		{
			StartCoroutine("dau2");
		}
		}


	
	}

	void OnCollisionEnter2D(Collision2D col)
	{
		// Landing on a road while not shooting resets both jump flags, so the next press is
		// accepted.
		if(col.gameObject.tag == "road" && !btn_Shot.isShot)
		{
			audio.Play ();
			btn_Nhay.isClick = false;
			btn_Nhay.isJump = false;
		}

		if(col.gameObject.tag == "FloorBat")
		{
			audio.Stop ();
			// Empties the hearts; HearthController then shows the lose panel and sets isStart
			// false half a second later.
			btn_Start.hearth = 0;
			Character.isDie = true;
			character.Play("CharDie5");
		}

	}

	void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.tag == "FloorDie")
		{
			audio.Stop();
			btn_Start.hearth = 0;
			// Unlike FloorBat, this clears isStart at once, so Update here stops and neither death
			// motion runs.
			btn_Start.isStart = false;
			Character.isDie = true;
		}
	}

	IEnumerator jump()
	{
			audio.Stop();
			character.Play("CharNhay5");
			yield return new WaitForSeconds(0.7f);
			character.Play ("CharRun5");
			btn_Nhay.isJump = false;
	}
	
	IEnumerator dau()
	{
		character.Play ("CharDau5");
		yield return new WaitForSeconds(0.2f);
		HearthController.isTruMau1 = false;
		Zombie.isDamage = false;
	}

	IEnumerator dau3()
	{
		character.Play ("CharDau5");
		yield return new WaitForSeconds(0.2f);
		HearthController.isTruMau3 = false;
		ZombieBay.isDamage = false;
	}
	
	IEnumerator dau2()
	{
		character.Play ("CharDau5");
		yield return new WaitForSeconds(0.2f);
		HearthController.isTruMau2 = false;
		Trap.isDamage = false;
	}

	IEnumerator quaman()
	{
		Destroy(GameObject.Find ("Trap3(Clone)"));
		Destroy(GameObject.Find ("Trap4(Clone)"));
		Destroy(GameObject.Find ("Zombie12(Clone)"));
		Destroy(GameObject.Find ("Zombie21(Clone)"));
		Destroy(GameObject.Find ("Zombie31(Clone)"));
		Destroy(GameObject.Find ("Zombie41(Clone)"));
		Destroy(GameObject.Find ("Zombie51(Clone)"));
		Instantiate(QuaMan, new Vector3 (GameObject.Find ("UI Root").transform.position.x,GameObject.Find ("UI Root").transform.position.y, 0), Quaternion.identity);		
		GameObject.Find ("Clear(Clone)").transform.parent = GameObject.Find ("UI Root").transform;
		GameObject.Find ("Clear(Clone)").transform.localScale = new Vector3(1f,1f,1f);
		yield return new WaitForSeconds (1);
		// GameControl1–5 set CurrentMap at scene start; map 5 loads "Gameplay", so the maps wrap
		// around, and any other value loads nothing.
		if(btn_Pause.CurrentMap == 1)
		{
			Application.LoadLevel("Gameplay2");
		}else if(btn_Pause.CurrentMap == 2)
		{
			Application.LoadLevel ("Gameplay3");
		}else if(btn_Pause.CurrentMap == 3)
		{
			Application.LoadLevel("Gameplay4");
		}else if(btn_Pause.CurrentMap == 4)
		{
			Application.LoadLevel ("Gameplay5");
		}else if(btn_Pause.CurrentMap == 5)
		{
			Application.LoadLevel("Gameplay");
		}
	}
	

}

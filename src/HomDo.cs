/*
 * A scene object that reacts when a hero touches it. The collision stops it blocking or falling,
 * sets the shared isAnHom flag, picks a random item index and sets isCreate; the next Update with
 * the run on spawns that item and a VoKinh object at the current hero, then destroys that hero's
 * clone, chosen by CurrentHero. The wait coroutine plays "HomDoNo" and after one second removes
 * the VoKinh clone, clears isAnHom and destroys this object.
 */
using UnityEngine;
using System.Collections;

public class HomDo : MonoBehaviour {


	private Animator homdo;
	
	/// <summary>
	/// Random.Range(0,6) returns 0 to 5, so this array needs at least six entries.
	/// </summary>
	public GameObject[] vatpham;
	private int random;

	/// <summary>
	/// Set by the collision and consumed by the next Update that runs with isStart set, so the
	/// spawn happens once per touch.
	/// </summary>
	private bool isCreate;

	/// <summary>
	/// Hearth pickups stop scrolling while this is true.
	/// </summary>
	public static bool isAnHom;
	/// <summary>
	/// Set in the hero scripts' Start, as hero five sets 5, and read here to choose which clone to
	/// replace; 6 stands for "Robot(Clone)".
	/// </summary>
	public static int CurrentHero;

	public GameObject VoKinh;
	// Use this for initialization
	void Start () 
	{
		isAnHom = false;
		homdo = GetComponent<Animator>();
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(btn_Start.isStart)
		{
			if(isCreate)
		{
		// Each branch places the item 0.85 above the hero at z -2 and VoKinh 0.5 to its right at z
		// 1, clears the jump flags and SpawnChar.isCreate, then destroys the hero; a value outside
		// 1–6 spawns nothing.
		if(CurrentHero == 1)
		{
			audio.Play(); 
			Instantiate(vatpham[random],new Vector3(GameObject.Find("Character1(Clone)").transform.position.x,GameObject.Find ("Character1(Clone)").transform.position.y + 0.85f,-2),Quaternion.identity);
			Instantiate(VoKinh,new Vector3(GameObject.Find("Character1(Clone)").transform.position.x + 0.5f,GameObject.Find ("Character1(Clone)").transform.position.y,1),Quaternion.identity);
			btn_Nhay.isJump = false;
			btn_Nhay.isClick = false;
			SpawnChar.isCreate = false;
			Destroy(GameObject.Find("Character1(Clone)"));
		}else if(CurrentHero == 2)
		{
			audio.Play(); 
			Instantiate(vatpham[random],new Vector3(GameObject.Find("Character2(Clone)").transform.position.x,GameObject.Find ("Character2(Clone)").transform.position.y + 0.85f,-2),Quaternion.identity);
			Instantiate(VoKinh,new Vector3(GameObject.Find("Character2(Clone)").transform.position.x + 0.5f,GameObject.Find ("Character2(Clone)").transform.position.y,1),Quaternion.identity);
			btn_Nhay.isJump = false;
			btn_Nhay.isClick = false;
			SpawnChar.isCreate = false;
			Destroy(GameObject.Find("Character2(Clone)"));
		}else if(CurrentHero == 3)
		{
			audio.Play(); 
			Instantiate(vatpham[random],new Vector3(GameObject.Find("Character3(Clone)").transform.position.x,GameObject.Find ("Character3(Clone)").transform.position.y + 0.85f,-2),Quaternion.identity);
			Instantiate(VoKinh,new Vector3(GameObject.Find("Character3(Clone)").transform.position.x + 0.5f,GameObject.Find ("Character3(Clone)").transform.position.y,1),Quaternion.identity);
			btn_Nhay.isJump = false;
			btn_Nhay.isClick = false;
			SpawnChar.isCreate = false;
			Destroy(GameObject.Find("Character3(Clone)"));
		}else if(CurrentHero == 4)
		{
			audio.Play(); 
			Instantiate(vatpham[random],new Vector3(GameObject.Find("Character4(Clone)").transform.position.x,GameObject.Find ("Character4(Clone)").transform.position.y + 0.85f,-2),Quaternion.identity);
			Instantiate(VoKinh,new Vector3(GameObject.Find("Character4(Clone)").transform.position.x + 0.5f,GameObject.Find ("Character4(Clone)").transform.position.y,1),Quaternion.identity);
			btn_Nhay.isJump = false;
			btn_Nhay.isClick = false;
			SpawnChar.isCreate = false;
			Destroy(GameObject.Find("Character4(Clone)"));
		}else if(CurrentHero == 5)
		{
			audio.Play(); 
			Instantiate(vatpham[random],new Vector3(GameObject.Find("Character5(Clone)").transform.position.x,GameObject.Find ("Character5(Clone)").transform.position.y + 0.85f,-2),Quaternion.identity);
			Instantiate(VoKinh,new Vector3(GameObject.Find("Character5(Clone)").transform.position.x + 0.5f,GameObject.Find ("Character5(Clone)").transform.position.y,1),Quaternion.identity);
			btn_Nhay.isJump = false;
			btn_Nhay.isClick = false;
			SpawnChar.isCreate = false;
			Destroy(GameObject.Find("Character5(Clone)"));
		}else if(CurrentHero == 6)
		{
			audio.Play(); 
			Instantiate(vatpham[random],new Vector3(GameObject.Find("Robot(Clone)").transform.position.x,GameObject.Find ("Robot(Clone)").transform.position.y + 0.85f,-2),Quaternion.identity);
			Instantiate(VoKinh,new Vector3(GameObject.Find("Robot(Clone)").transform.position.x + 0.5f,GameObject.Find ("Robot(Clone)").transform.position.y,1),Quaternion.identity);
			btn_Nhay.isJump = false;
			btn_Nhay.isClick = false;
			SpawnChar.isCreate = false;
			Destroy(GameObject.Find("Robot(Clone)"));
		}
		
		// Reset whether or not a branch matched.
		isCreate = false;
		}
	}
	}


	
	void OnCollisionEnter2D(Collision2D col)
	{
		if(col.gameObject.tag == "character" || col.gameObject.tag == "Robot")
		{
			isAnHom = true;
			btn_Nhay.isClick = false;
			btn_Nhay.isJump = false;
			// Becomes a trigger with zero gravity, so it no longer blocks the hero and is not
			// pulled down.
			gameObject.collider2D.isTrigger = true;
			gameObject.rigidbody2D.gravityScale = 0;
			random = Random.Range(0,6);
			isCreate = true;
			StartCoroutine("wait");
		}
	}
	
	IEnumerator wait()
	{
		homdo.Play("HomDoNo");
		yield return new WaitForSeconds(1);
		// Removes the VoKinh clone spawned in Update, found by its name.
		Destroy(GameObject.Find("VoKinh(Clone)"));
		isAnHom = false;
		Destroy(gameObject);
	}
}

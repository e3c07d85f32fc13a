/*
 * Keeps btn_Start.hearth and the four "Mang" sprites in step. Each frame it takes one heart for
 * each active damage flag from Zombie, ZombieBay, ZombieBay2, ZombieBay3 and Trap, caps the count
 * at 4 and redraws the sprites; the hero scripts clear the flags afterwards. At zero or below it
 * hides every sprite, shows the lose panel once, and through the wait coroutine sets
 * Character.isDie, then clears btn_Start.isStart half a second later.
 */
using UnityEngine;
using System.Collections;

public class HearthController : MonoBehaviour {

	public GameObject retry;
	
	/// <summary>
	/// Ensures the lose panel and the wait coroutine are created only once per scene.
	/// </summary>
	private bool isCreate;

	/// <summary>
	/// One flag per source of damage, so each hit takes exactly one heart until the hero script
	/// clears its flag. The two flyers ZombieBay2 and ZombieBay3 use none: their isDamage is
	/// cleared here once the heart is taken.
	/// </summary>
	public static bool isTruMau1;
	public static bool isTruMau2;
	public static bool isTruMau3;
	public static bool isTruMau4;
	public static bool isTruMau5;
	
	// Use this for initialization
	void Start () 
	{
		GoolgeAdmob.RequestInterstitial();
		GoolgeAdmob.HideBanner();
		
		// Static flags keep their values across a scene load, so they are cleared here; a flag
		// left true would stop its damage source from taking hearts.
		isTruMau1 = false;
		isTruMau2 = false;
		isTruMau3 = false;
		isTruMau4 = false;
		isTruMau5 = false;
		
		// The same display as in Update, run once at scene start; at 0 or below no sprite is
		// touched here. Example: 6 hearts show all four sprites and are cut to 4.
		if(btn_Start.hearth >= 4)
		{
			GameObject.Find ("Mang1").GetComponent<UISprite>().enabled = true;
			GameObject.Find ("Mang2").GetComponent<UISprite>().enabled = true;
			GameObject.Find ("Mang3").GetComponent<UISprite>().enabled = true;
			GameObject.Find ("Mang4").GetComponent<UISprite>().enabled = true;
			btn_Start.hearth = 4;
		}else if(btn_Start.hearth == 3)
		{
			GameObject.Find ("Mang1").GetComponent<UISprite>().enabled = true;
			GameObject.Find ("Mang2").GetComponent<UISprite>().enabled = true;
			GameObject.Find ("Mang3").GetComponent<UISprite>().enabled = true;
			GameObject.Find ("Mang4").GetComponent<UISprite>().enabled = false;
		}else if(btn_Start.hearth == 2)
		{
			GameObject.Find ("Mang1").GetComponent<UISprite>().enabled = true;
			GameObject.Find ("Mang2").GetComponent<UISprite>().enabled = true;
			GameObject.Find ("Mang3").GetComponent<UISprite>().enabled = false;
			GameObject.Find ("Mang4").GetComponent<UISprite>().enabled = false;
		}else if(btn_Start.hearth == 1)
		{
			GameObject.Find ("Mang1").GetComponent<UISprite>().enabled = true;
			GameObject.Find ("Mang2").GetComponent<UISprite>().enabled = false;
			GameObject.Find ("Mang3").GetComponent<UISprite>().enabled = false;
			GameObject.Find ("Mang4").GetComponent<UISprite>().enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Escape leaves the run at once for the Menu scene.
		if(Input.GetKeyDown(KeyCode.Escape	))
		{
			Application.LoadLevel ("Menu");
		}
		// isTruMau1 stays true until the hero's coroutine clears it, so a Zombie hit whose
		// isDamage stays set for several frames costs one heart.
		if(Zombie.isDamage && !isTruMau1)
		{
			btn_Start.hearth --;
			Debug.Log ("hearth:" + btn_Start.hearth);
			isTruMau1 = true;
		}
		
		if(ZombieBay.isDamage && !isTruMau3)
		{
			btn_Start.hearth --;
			Debug.Log ("hearth:" + btn_Start.hearth);
			isTruMau3 = true;
		}
		
		if(ZombieBay2.isDamage && !isTruMau4)
		{
			btn_Start.hearth --;
			Debug.Log ("hearth:" + btn_Start.hearth);
			ZombieBay2.isDamage = false;
		}
		
		if(ZombieBay3.isDamage && !isTruMau5)
		{
			btn_Start.hearth --;
			Debug.Log ("hearth:" + btn_Start.hearth);
			ZombieBay3.isDamage = false;
		}
		
		if(Trap.isDamage && !isTruMau2)
		{
			btn_Start.hearth --;
			Debug.Log ("hearth:" + btn_Start.hearth);
			isTruMau2 = true;
		}
		
		// Checked after all damage is applied, so the sprites show this frame's count; for
		// example, 5 after a pickup is clamped back to 4.
		if(btn_Start.hearth >= 4)
		{
			GameObject.Find ("Mang1").GetComponent<UISprite>().enabled = true;
			GameObject.Find ("Mang2").GetComponent<UISprite>().enabled = true;
			GameObject.Find ("Mang3").GetComponent<UISprite>().enabled = true;
			GameObject.Find ("Mang4").GetComponent<UISprite>().enabled = true;
			btn_Start.hearth = 4;
		}else if(btn_Start.hearth == 3)
		{
			GameObject.Find ("Mang1").GetComponent<UISprite>().enabled = true;
			GameObject.Find ("Mang2").GetComponent<UISprite>().enabled = true;
			GameObject.Find ("Mang3").GetComponent<UISprite>().enabled = true;
			GameObject.Find ("Mang4").GetComponent<UISprite>().enabled = false;
		}else if(btn_Start.hearth == 2)
		{
			GameObject.Find ("Mang1").GetComponent<UISprite>().enabled = true;
			GameObject.Find ("Mang2").GetComponent<UISprite>().enabled = true;
			GameObject.Find ("Mang3").GetComponent<UISprite>().enabled = false;
			GameObject.Find ("Mang4").GetComponent<UISprite>().enabled = false;
		}else if(btn_Start.hearth == 1)
		{
			GameObject.Find ("Mang1").GetComponent<UISprite>().enabled = true;
			GameObject.Find ("Mang2").GetComponent<UISprite>().enabled = false;
			GameObject.Find ("Mang3").GetComponent<UISprite>().enabled = false;
			GameObject.Find ("Mang4").GetComponent<UISprite>().enabled = false;
		}
		
		// Kept apart from the chain above, which has no branch for 0 or below; a FloorBat landing,
		// which sets hearth to 0, ends up here.
		if(btn_Start.hearth <= 0)
		{
			GameObject.Find ("Mang1").GetComponent<UISprite>().enabled = false;
			GameObject.Find ("Mang2").GetComponent<UISprite>().enabled = false;
			GameObject.Find ("Mang3").GetComponent<UISprite>().enabled = false;
			GameObject.Find ("Mang4").GetComponent<UISprite>().enabled = false;
			Destroy(GameObject.Find("Bong1"));
			if(!isCreate)
			{
				GoolgeAdmob.CallBigBanner();
				// The panel is placed at the camera, found by its clone name, parented to UI Root
				// and rescaled to 1, since re-parenting keeps the world scale.
				Instantiate(retry, new Vector3 (GameObject.Find ("Main Camera").transform.position.x,GameObject.Find ("Main Camera").transform.position.y, 0), Quaternion.identity);
				GameObject.Find ("KhungLose(Clone)").transform.parent = GameObject.Find ("UI Root").transform;
				GameObject.Find ("KhungLose(Clone)").transform.localScale = new Vector3(1f,1f,1f);
				StartCoroutine("wait");
				isCreate = true;
			}
		}
		
	}
	
	/// <summary>
	/// Setting isDie at once starts the hero's death branch; isStart is cleared 0.5 s later, which
	/// stops every per-frame update that checks it.
	/// </summary>
	IEnumerator wait()
	{
		Character.isDie = true;
		yield return new WaitForSeconds(0.5f);
		btn_Start.isStart = false;
	}
}

/*
 * A heart pickup that scrolls left by 0.07 plus btn_Start.MapSpeed per frame, holding still while
 * Character.isDie or HomDo.isAnHom is set, and is destroyed 16 units behind the camera.
 */
using UnityEngine;

public class Hearth : MonoBehaviour {

	bool isCollis;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(btn_Start.isStart)
		{
			if(!Character.isDie && !HomDo.isAnHom)
		{
		if(transform.position.x >  GameObject.Find("Main Camera").transform.position.x - 16)
		{
			transform.position += new Vector3(-0.07f-btn_Start.MapSpeed,0,0);
		}else if(transform.position.x <= GameObject.Find("Main Camera").transform.position.x - 16)
		{
			Destroy(gameObject);
		}
		}
			
		// Once touched, it tweens toward "PointState" and is destroyed on reaching that height;
		// HearthController caps the count at 4.
		if (isCollis)
		{
	
			iTween.MoveTo(gameObject,GameObject.Find("PointState").transform.position,1);
				if (gameObject.transform.position.y >= GameObject.Find("PointState").transform.position.y)
				{
					Destroy (gameObject);
				}
	
		}
		}


	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "character" || col.gameObject.tag == "Robot")
		{
			audio.Play (); 
			btn_Start.hearth ++;
			isCollis = true;
		}
	}

}

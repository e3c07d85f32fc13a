using UnityEngine;
using System.Collections;

/// <summary>
/// Removes its object 3 s after it starts.
/// </summary>
public class Destroy2 : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		StartCoroutine ("wait");
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	IEnumerator wait()
	{
		yield return new WaitForSeconds (3f);
		Destroy (gameObject);
	}
}

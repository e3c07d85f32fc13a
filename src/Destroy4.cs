using UnityEngine;
using System.Collections;

/// <summary>
/// Removes its object 0.4 s after it starts.
/// </summary>
public class Destroy4 : MonoBehaviour {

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
		yield return new WaitForSeconds (0.4f);
		Destroy (gameObject);
	}
}

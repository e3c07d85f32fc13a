using UnityEngine;
using System.Collections;

/// <summary>
/// Removes its object 2 s after it starts.
/// </summary>
public class Destroy3 : MonoBehaviour {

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
		yield return new WaitForSeconds (2f);
		Destroy (gameObject);
	}
}

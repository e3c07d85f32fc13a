using UnityEngine;
using System.Collections;

/// <summary>
/// Removes its object 0.5 s after it starts.
/// </summary>
public class Destroy1 : MonoBehaviour {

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
		yield return new WaitForSeconds (0.5f);
		Destroy (gameObject);
	}
}

using UnityEngine;

/// <summary>
/// Puts the basic hero on the map where this object stands.
/// </summary>
public class SpawnChar : MonoBehaviour {
	/// <summary>
	/// Set once the hero is created; HomDo clears it when it removes the hero.
	/// </summary>
	public static bool isCreate;
	public GameObject character1;

	// Use this for initialization
	void Start () {
		Instantiate(character1, transform.position, Quaternion.identity);
		isCreate = true;
	}
	
	// Update is called once per frame
	void Update () {
	}
}

using UnityEngine;

public class IconSung : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Sits 0.82 above the UI root, the same place Character5 uses for its icon.
		transform.position = new Vector3(GameObject.Find("UI Root").transform.position.x,GameObject.Find ("UI Root").transform.position.y + 0.82f,0);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}

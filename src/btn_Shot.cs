using UnityEngine;

/// <summary>
/// Shot input; the hero's own Update plays the shot animation, spends the charge and clears isShot.
/// </summary>
public class btn_Shot : MonoBehaviour {
	public static bool isShot;
	/// <summary>
	/// One bullet per hero form, in form order: DanThuong, DanNhanh, DanToa, DanBazoka, DanLua.
	/// </summary>
	public GameObject[] dan;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnMouseDown(){
		// Only forms 1 to 5 carry a gun; the Robot (6) has none.
		if(btn_Start.isStart && !Character.isDie && !Character.isDie2 && btn_Start.intCharacter>=1 && btn_Start.intCharacter<=5){
			isShot =true;
			Instantiate(dan[btn_Start.intCharacter-1],GameObject.Find("Character"+btn_Start.intCharacter+"(Clone)").transform.position,Quaternion.identity);
		}
	}
}

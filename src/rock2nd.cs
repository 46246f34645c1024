/*
 * While its trigger touches a collider tagged rock, moves its object forward. Each time such a
 * collider leaves, it adds one to the static count a, which rockslider reads to fill its bar.
 * Three seconds after Start, Func1 spawns a copy of MissileBarrel at a fixed pose on level 6 or
 * 16.
 */
using UnityEngine;
public class rock2nd : MonoBehaviour {
	public bool rockl1 ;
	public static bool rockl12 = false;
	public static  int a;
	public Transform MissileBarrel;
	bool fireRate;
	int fireTime = 0;

	void Start () {
		rockl1 = false;
		Invoke ("Func1", 3);
	}
	public void Awake(){
		MissileBarrel.gameObject.SetActive (true);
	}
	void OnTriggerStay(Collider other){
		if (other.gameObject.tag == "rock") {
			rockl1=true;
			rockl12=true;
		}
	}
	void OnTriggerExit(Collider other){
		if (other.gameObject.tag == "rock") {
			a++;
			rockl1=false;
					}

	}
	
	// Update is called once per frame
	void Update () {
	
		// Moves 0.7 units per second along the object's own forward axis, scaled by frame time.
		if (rockl1) {
			gameObject.transform.Translate(Vector3.forward*Time.deltaTime*0.7f);
		}
		Debug.Log (a);
	}
	void Func1(){
		if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
			Instantiate (MissileBarrel, new Vector3 (31.85f, 0.54f, 24.62f), Quaternion.Euler (-28.96f, -94.3f, 187.9f));
				
						}
		if (PlayerPrefs.GetInt ("LevelNumber") == 16) {
			Instantiate (MissileBarrel, new Vector3 (462.5f, 0.52f, 404.65f), Quaternion.Euler (335.25f, 87.12f, 2.24f));
			
		}

	}

}

/*
 * Uses the same trigger logic as rock2nd but keeps no count. While a collider tagged rock touches
 * it, the object moves forward 0.7 units per second, and the static rockl1 mirrors that contact.
 * Three seconds after Start, Func1 spawns MissileBarrel at a fixed pose on level 6 or 16.
 */
using UnityEngine;
using System.Collections;



public class rockmo : MonoBehaviour {
	public bool rockl;
	public static bool rockl1 = false;
	public Transform MissileBarrel;
	int fireTime = 0;
	bool fireRate;

	void Start () {
		rockl=  false;
		Invoke ("Func1", 3);
	}
	public void Awake(){
		MissileBarrel.gameObject.SetActive (true);
		}
	void OnTriggerStay(Collider other){
		if (other.gameObject.tag == "rock") {
			rockl=true;
			rockl1=true;
		}
	}
	void OnTriggerExit(Collider other){
		if (other.gameObject.tag == "rock") {
			rockl=false;
			rockl1=false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if (rockl) {
			gameObject.transform.Translate(Vector3.forward*Time.deltaTime*0.7f);
		}
	}
	/// <summary>
	/// While rockl1 is false, waits 5 seconds, spawns MissileBarrel at a fixed point and starts
	/// itself again by name. This repeats every 5 seconds until rockl1 is true when a run begins.
	/// </summary>
	IEnumerator Func (){
		
		if (rockl1==false) {
			yield return new WaitForSeconds (5);
			Instantiate(MissileBarrel,new Vector3(32.64f,3.17f,22.24f),Quaternion.identity);
			StartCoroutine("Func");
		}

	}
	void Func1(){
		if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
			Instantiate (MissileBarrel, new Vector3 (32.64f, 3.17f, 22.24f), Quaternion.Euler (0, 5.6839f, 180));

		
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 16) {
			Instantiate (MissileBarrel, new Vector3 (461.609f, 3.14f, 401.748f), Quaternion.Euler (3.32f, 357.89f, 9.02f));
		}
	}
	
}

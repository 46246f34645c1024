/*
 * Runs this object's Animator only while the crane object's car controller reports a speed above
 * 2.
 */
using UnityEngine;

public class rollerscrpt : MonoBehaviour {

	// Use this for initialization
	private  Transform player; 
	
	void Start () {
        player = GameObject.FindWithTag("Player").transform;
    }
	
	// Update is called once per frame
	void Update () {
		  
		 if (GameObject.Find("crane").GetComponent<RCC_CarControllerV3>().speed > 2)
			{
				gameObject.GetComponent<Animator>().enabled = true;
			}
            else if(GameObject.Find("crane").GetComponent<RCC_CarControllerV3>().speed<2)
            {
            gameObject.GetComponent<Animator>().enabled = false;
        }
    }
	}

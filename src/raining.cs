using UnityEngine;

public class raining : MonoBehaviour {
	public ParticleSystem rain1;
	public ParticleSystem bounce1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void rain(){
		// bounce1 is always set to the new state of rain1, so the two match after every toggle.
		if (rain1.enableEmission) {
						rain1.enableEmission = false;
						bounce1.enableEmission = false;
				} else if (!rain1.enableEmission) {
						rain1.enableEmission = true;
						bounce1.enableEmission = true;
				}
	}
}

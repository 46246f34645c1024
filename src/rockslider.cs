using UnityEngine;
using UnityEngine.UI;
public class rockslider : MonoBehaviour {
	/// <summary>
	/// Keeps EndCanWin to one call per run. Start clears the flag.
	/// </summary>
	public static bool win = false;
	public Slider mainSlider ;

	// Use this for initialization
	void Start () {
		mainSlider.value= 0 ;
		win = false;
		// The count is static, so a replayed or reloaded level starts it again from 0.
		rock2nd.a = 0;

	}
	
	// Update is called once per frame
	void Update () {
		// Maps the rock count to bar steps. For example, 7 gives 0.45, 14 matches no step and
		// keeps 0.80, and 15 or more fills the bar and wins.
		if (rock2nd.a>=0 && rock2nd.a<3) {
						mainSlider.value = 0.15f;
				}
		if (rock2nd.a>=3 && rock2nd.a<6) {
			mainSlider.value = 0.30f;
		}
		if (rock2nd.a>=6 && rock2nd.a<9) {
			mainSlider.value = 0.45f;
		}
		if (rock2nd.a>=9 && rock2nd.a<11) {
			mainSlider.value = 0.6f;
		}
		if (rock2nd.a>=11 && rock2nd.a<13) {
			mainSlider.value = 0.75f;
		}
		if (rock2nd.a>=13 && rock2nd.a<14) {
			mainSlider.value = 0.80f;
		}
		if (rock2nd.a>=15) {
			mainSlider.value = 1f;
		}
		if (rock2nd.a>=15 && !win) {
			GamePoint.game.EndCanWin ();
			win = true;
		}
	}
}

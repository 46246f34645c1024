using UnityEngine;

public class crancon2 : MonoBehaviour {
	/// <summary>
	/// Set in Awake so loader can release the buttons when the third rock is loaded.
	/// </summary>
	public static crancon2 sou;
	bool right;
	bool left;

	void Awake () {
		sou = this;
	}

	// Press and release handlers of the crane panel's turn buttons.
	public void righttrue () {
		right = true;
	}
	public void rightfalse () {
		right = false;
	}
	public void lefttrue () {
		left = true;
	}
	public void leftfalse () {
		left = false;
	}

	// Update is called once per frame
	void Update () {
		// Turns the crane about its vertical axis at 20 degrees per second while a button is held.
		if (right) {
			transform.eulerAngles = transform.eulerAngles + new Vector3 (0, 20 * Time.deltaTime, 0);
		}
		if (left) {
			transform.eulerAngles = transform.eulerAngles + new Vector3 (0, -20 * Time.deltaTime, 0);
		}
	}
}

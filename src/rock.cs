using UnityEngine;

public class rock : MonoBehaviour {
	// Set by lvl2rockani on the first player entry.
	public bool q;
}

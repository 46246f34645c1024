using UnityEngine;

public class unloadblocks : MonoBehaviour {
	// GamePoint wraps this back to 0 once it passes 3.
	public static int a;
}

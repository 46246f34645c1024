using UnityEngine;

public class trash_clear_script : MonoBehaviour {
	// GamePoint.trashclear consumes this flag and wins the level.
	public static bool win;
}

/*
 * An empty behaviour that adds no fields or methods to MonoBehaviour.
 */
using UnityEngine;

public class bombblast : MonoBehaviour {
}

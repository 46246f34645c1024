/*
 * Holds the door's Animator disabled until open() enables it, hides the button, turns off the box
 * collider, and sets the static door flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class doorop : MonoBehaviour
{
    public GameObject doorbtn;
    public static bool door;
    void Start()
    {
        door = false;
        GetComponent<Animator>().enabled = false;
    }
    public void open()
    {
        GetComponent<Animator>().enabled = true;
        doorbtn.SetActive(false);
        GetComponent<BoxCollider>().enabled = false;
        door = true;
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}

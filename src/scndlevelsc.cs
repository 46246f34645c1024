/*
 * Counts block1 objects crossing the trigger, minus on entry and plus on exit, and calls EndCan
 * three seconds after every exit.
 */
using UnityEngine;

public class scndlevelsc : MonoBehaviour
{
    public GamePoint a;
    
    public int rock;

    void Start()
    {
        rock = 0;
    }


    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "block1")
        {
            rock = rock + 1;

            // Each exit queues a separate call.
            Invoke("end", 3);
        }

    }


    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "block1")
        {
            rock = rock - 1;

        }

    }
    void end()
    {
        a.EndCan();

    }


    void Update()
    {
        
    }
}

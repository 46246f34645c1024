/*
 * On the Player's first entry, sets q on the linked rock, hides the rock and shows the particles
 * after two seconds, and bumps a count shared by all instances.
 */
using UnityEngine;

public class lvl2rockani : MonoBehaviour
{
    public GameObject rock;
    public GameObject particles;
    public rock a;
    public bool q;
    public static int numb;
    public int numb1;

    void Start()
    {
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {

        }
    }
    public void mc()
{
    rock.SetActive(false);
}

public void mc1()
    {
        particles.SetActive(true);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player" && q == false)
        {
            a.q = true;
            Invoke("mc", 2);
            Invoke("mc1", 2);
            // Setting q stops later entries from rerunning this block.
            q = true;
            numb = numb + 1;
          
            Debug.Log(numb);
        }
    }

    void Update()
    {
        numb1 = numb;
    }
}

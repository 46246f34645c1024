/*
 * Half a second after an lvl4b-tagged object enters, swaps the rocks, hides the cube, canvas and
 * one camera for the other, starts the animator and freezes the truck, then calls EndCanWin ten
 * seconds later.
 */
using UnityEngine;

public class road_elements : MonoBehaviour {

   public  Animator ani;
   public GameObject cube;
   public GameObject cam;
   public GameObject camoof;
   public GameObject rcccanvas;
    public GameObject truck;
   public GamePoint a;
    public GameObject rock;
    public GameObject rockpan;
    public GameObject rock2;
    void Start () {
		
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "lvl4b")
        {


            Invoke("road", 0.5f);

            Debug.Log("collidinggggggg");
        }
    }

    void OnTriggerExit(Collider collider)
    {

    }
    void road()
    {
        rock.SetActive(false);
        rockpan.SetActive(false);
        rock2.SetActive(true);
        cube.SetActive(false);
        ani.enabled = true;
        camoof.SetActive(true);
        cam.SetActive(false);
        rcccanvas.SetActive(false);
        Rigidbody rb = truck.GetComponent<Rigidbody>();
        // Assigning FreezePosition replaces any earlier constraints, so rotation is left free
        // while position is locked.
        rb.constraints = RigidbodyConstraints.FreezePosition;

        Invoke("win", 10);
	}
    void win()
    {
        a.EndCanWin();
    }
    void Update () {
		
	}
}

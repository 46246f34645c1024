/*
 * When the Player enters the trigger while a.crane1 is set, this reveals the next rock in order,
 * hides the clay and clears the flag. The third rock calls load(), which schedules the win.
 */
using UnityEngine;

public class loader : MonoBehaviour
{

    public GameObject rock1, rock2, rock3;
    public GamePoint a, b;
    public GameObject clay;
    /// <summary>
    /// These act as a step marker, and exactly one of them is true at any time.
    /// </summary>
    public bool roc1 = true, roc2 = false, roc3 = false;
    public GameObject machine, machinecam, crancontrol, machinebefore;
    public GameObject rcccanvas, krncam;
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            if (a.crane1 == true && roc1 == true)
            {
                rock1.SetActive(true);
                clay.SetActive(false);
                a.crane1 = false;
                roc1 = false;
                roc3 = false;
                roc2 = true;
            }
            // These are separate ifs, not else-if. Each branch clears a.crane1, so only one step
            // runs per entry.
            if (a.crane1 == true && roc2 == true)
            {
                rock2.SetActive(true);
                clay.SetActive(false);
                a.crane1 = false;
                roc3 = true;
                roc1 = false;
                roc2 = false;
            }
            if (a.crane1 == true && roc3 == true)
            {
                rock3.SetActive(true);
                clay.SetActive(false);
                a.crane1 = false;
                load();
            }
        }
    }

    void load()
    {
        // Invoke finds win by name and calls it three seconds later.
        Invoke("win", 3);
        crancon2.sou.rightfalse();
        crancon2.sou.leftfalse();
    }

    void win()
    {
        GamePoint.game.EndCanWin();
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}

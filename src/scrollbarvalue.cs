/*
 * Sets the attached Scrollbar's position from the saved lockNumb value, rechecking every half
 * second during the first second of the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class scrollbarvalue : MonoBehaviour {
    Scrollbar bar;

    void Start()
    {
        InvokeRepeating("locks", 0f, 0.5f);
        Invoke("unlock", 1);
    }
    void unlock()
    {
        // Cancelling all invokes here ends the repeating locks calls.
        CancelInvoke();
    }

    void locks()
    {
       

        PlayerPrefs.SetInt("lockNumb", PlayerPrefs.GetInt("lockNumb"));
        print("lock     ........." + PlayerPrefs.GetInt("lockNumb"));

        bar = GetComponent<Scrollbar>();

        // lockNumb maps to a position in bands of four: for example 6 falls in 5 to 8 and gives
        // 0.255, and a missing key reads as 0 and gives 0.013.
        if (PlayerPrefs.GetInt("lockNumb") <= 4)
        {

            bar.value = 0.013f;

        }
        else if (PlayerPrefs.GetInt("lockNumb") > 4 && PlayerPrefs.GetInt("lockNumb") <= 8)
        {
            bar.value = 0.255f;

        }
        else if (PlayerPrefs.GetInt("lockNumb") > 8 && PlayerPrefs.GetInt("lockNumb") <= 12)
        {
            bar.value = 0.49f;

        }
        else if (PlayerPrefs.GetInt("lockNumb") > 12 && PlayerPrefs.GetInt("lockNumb") <= 16)
        {
            bar.value = 0.75f;

        }
        else if (PlayerPrefs.GetInt("lockNumb") > 16)
        {
            bar.value = 0.986f;

        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}

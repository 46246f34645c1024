/*
 * Switches the interface between the start screen and a level-selection screen, resetting two
 * image fills to zero on each switch. A click sound plays unless the saved sound setting is
 * nonzero. Start shows a top-right banner ad only while the saved ad-unlock value is zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Bus_Selection : MonoBehaviour {

	public AudioSource button;
	public GameObject Selectbutton;

	public Canvas LevelCanvas;
	
	public Canvas playscreen;
	
	public GameObject startcanvas;

	public GameObject lvlcanvas;
	public Image a;
    public Image a1;

	public static Bus_Selection busobj;


	
	// Use this for initialization
	
	void Start ()
	
	{ 


		if (PlayerPrefs.GetInt("ADSUNLOCK") == 0) {
		// Removes any banner under the same name before showing it again.
		admob.Admob.Instance().removeBanner("defaultBanner");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		}
	}

	public void back()
	{
		LevelCanvas.enabled = false;
		
		playscreen.enabled = true;
		
		startcanvas.SetActive(true);

		lvlcanvas.SetActive(false);
        a.fillAmount = 0f;
        a1.fillAmount = 0f;

   
			if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
				button.Play();
			}
		
		
	}
	
	
	void Awake(){
		
		// Exposes the latest instance statically; set in Awake, so it exists before any Start
		// runs.
		busobj= this;

	
	}


	
	public void BusSelect()
	{
			
		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play();
		}
	LevelCanvas.enabled = true;
	
	lvlcanvas.SetActive(true);
	
	startcanvas.SetActive(false);

    a.fillAmount = 0f;
    a1.fillAmount = 0f;

	
	}
	
	public void imagfil()
	{
		a.fillAmount = 0f;
		a1.fillAmount = 0f;
	}

	
		
	void Update()
	
			
	{
	}

}

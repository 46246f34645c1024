/*
 * Sets up the scene for the level stored under the PlayerPrefs key LevelNumber. Awake picks an
 * environment, then switches on that level's root object, instruction panel, camera animation,
 * vehicle and tunnel, and places some of them at fixed local poses. Levels 11 to 20 reuse the
 * instruction, camera and vehicle objects of levels 1 to 10 at other positions. The instance is
 * published through the static manageobject. Later, instremove hides the instructions, restores
 * normal game speed, starts the camera animators and turns on either the rcc object or the
 * mobilestick controls; stop and camstnl are separate entry points that slow time and show
 * rccmain.
 */
using UnityEngine;
using UnityEngine.UI;

public class manage : MonoBehaviour{
	/// <summary>
	/// Indexed by level number minus one, so levels 1 to 20 need at least 20 entries: level 1 uses
	/// levels[0], level 20 uses levels[19].
	/// </summary>
	public GameObject[] levels;
	/// <summary>
	/// Levels 1 to 10 show instructions[n-1], and levels 11 to 20 reuse instructions[n-11]. For
	/// example, level 13 shows instructions[2]. instremove walks indices 0 to 19, so the array
	/// needs at least 20 entries.
	/// </summary>
	public GameObject[] instructions;
	/// <summary>
	/// Entries are shared across levels; index 5 serves levels 6, 7, 9, 16, 17 and 19, and each
	/// reuse sets its own local position and angles. Levels 11 to 20 also move index 7 to one fixed
	/// spot without activating it.
	/// </summary>
	public GameObject[] vechihel;
	/// <summary>
	/// Switched off in Awake. Only instremove turns it back on, and it never does so for levels 2,
	/// 10, 12 or 20.
	/// </summary>
	public GameObject rcc;
	/// <summary>
	/// False from Awake until instremove runs, then true.
	/// </summary>
	public bool tim;
	public GameObject dummycrane;
	public GameObject dummyveichels;
	public GameObject dummyveichels2;
	public GameObject car;
	public GameObject thirperson;
	public GameObject mobilestick;
	public GameObject drill;
	public GameObject slider;
	public GameObject tuunel1;
	public GameObject tuunel2;
	public GameObject tuunel11;
	public GameObject tuunel12;
	public Image mobile;
	public Image imageextra;
	/// <summary>
	/// instremove enables the Animator on indices 0 to 9, so the array needs at least ten entries,
	/// each with an Animator. Awake only activates indices 0 and 2 to 6.
	/// </summary>
	public GameObject[] anicam;
	public GameObject lvl18dummy;
	public GameObject lvl18dummy2;
	public GameObject towercrane;
	public GameObject secondlevlblocks;
	public GameObject truckcube1;
	public GameObject cranecontrrol;
	public GameObject cranecontrrol2;
	public Canvas rccmain;
	/// <summary>
	/// Assigned in Awake. If several manage objects wake, the last assignment is the one that
	/// stays.
	/// </summary>
	public static manage manageobject;
	public GameObject brdgebtns;
	public GameObject lvl5;
	public GameObject gate;
	public GameObject lvl1gameobject;
	public GameObject dummytrucklvl1;
	public GameObject LVL13GAMEOBJECT;
	public GameObject lvl21rock;
	/// <summary>
	/// Hidden on levels 2, 9, 10, 12, 19 and 20; on other levels it keeps its scene state.
	/// </summary>
	public GameObject adpanel;
	/// <summary>
	/// Hidden on levels 7, 9, 17 and 19, each of which reuses vechihel[5] at a different spot.
	/// </summary>
	public GameObject machinepanle;
	/// <summary>
	/// Awake enables exactly one of env1 and env2. env1 is for LevelNumber below 11, which includes
	/// 0 when the key is absent, and env2 is for 11 and above.
	/// </summary>
	public GameObject env1;
	public GameObject env2;

	void start(){
	}
	/// <summary>
	/// Unity calls Awake before any Start, so every object is placed before other scripts run their
	/// Start methods.
	/// </summary>
	void Awake(){

		// The gate is placed here for every level below 11. Levels 9 and 10 later override only
		// its rotation, and that works because this block runs before the per-level branches.
		if (PlayerPrefs.GetInt("LevelNumber")<11) {
			env1.SetActive (true);
		gate.transform.localPosition= new Vector3(-97.31f,204.83f,-92.04f);
		gate.transform.localEulerAngles= new Vector3(0,180,0);
		
		}
		if (PlayerPrefs.GetInt("LevelNumber")>10) {
			env2.SetActive (true);
		}
		manageobject = this;
		// rcc starts off on every level, and instremove decides later whether it comes back.
		rcc.gameObject.SetActive (false);
		tim = false;
				
				// Each branch reads LevelNumber again. A value with no branch, such as 0 or 21 and
				// above, leaves every level object, vehicle, camera and instruction panel in its
				// scene state; only the environment and gate steps above apply.
				if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
		instructions [0].gameObject.SetActive (true);
		levels [0].gameObject.SetActive (true);
		vechihel [0].gameObject.SetActive (true);
		
				anicam [0].gameObject.SetActive (true);
					tuunel1.SetActive (true);
				
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
							// Level 2 is an on-foot level: thirperson and mobilestick come on with
							// the Custom behavior type, and no anicam starts. Levels 10, 12 and 20
							// follow the same pattern.
							tuunel1.SetActive (true);
							levels [1].gameObject.SetActive (true);
							instructions [1].gameObject.SetActive (true);
							vechihel[1].gameObject.SetActive(true);
							// behaviorType is written only on levels 2, 3, 10, 12, 13 and 20.
							// Other levels leave whatever value it already holds.
							RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
							thirperson.gameObject.SetActive(true);
							mobilestick.gameObject.SetActive(true);
							
			adpanel.SetActive (false);
			} else if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
			tuunel1.SetActive(true);
							instructions [2].gameObject.SetActive (true);
							levels [2].gameObject.SetActive (true);
							anicam[2].SetActive(true);
							vechihel[2].SetActive(true);
							RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Racing;

			} else if (PlayerPrefs.GetInt ("LevelNumber") == 4) {
			// Level 4 is the only level from 1 to 10 that uses tuunel2 instead of tuunel1.
			tuunel2.SetActive(true);
							instructions [3].gameObject.SetActive (true);
							levels [3].gameObject.SetActive (true);
							anicam[3].SetActive(true);
							vechihel[3].SetActive(true);

			} else if (PlayerPrefs.GetInt ("LevelNumber") == 5) {

			tuunel1.SetActive(true);
							instructions [4].gameObject.SetActive (true);
							levels [4].gameObject.SetActive (true);
							anicam[4].SetActive(true);
							vechihel[4].SetActive(true);
							
			} else if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
			tuunel1.SetActive(true);
								instructions [5].gameObject.SetActive (true);
								levels [5].gameObject.SetActive (true);
								anicam[5].SetActive(true); 
							vechihel[5].SetActive(true);
								
								
			} else if (PlayerPrefs.GetInt ("LevelNumber") == 7) {
			tuunel1.SetActive(true);
								instructions [6].gameObject.SetActive (true);
								levels [6].gameObject.SetActive (true);
								// Level 7 reuses level 6's camera and vehicle, then moves the
								// vehicle to its own starting pose.
								anicam[5].SetActive(true);
				vechihel[5].SetActive(true);
				vechihel [5].transform.localPosition = new Vector3 (35.8f, -0.93f, 24.6f);
				vechihel [5].transform.localEulerAngles = new Vector3 ( -0.1514f, -4.4647f, 0.0f );
				machinepanle.SetActive(false);
			} else if (PlayerPrefs.GetInt ("LevelNumber") == 8) {
			tuunel1.SetActive(true);
								instructions [7].gameObject.SetActive (true);
								levels [7].gameObject.SetActive (true);
								// anicam[6] and vechihel[6] are used only by levels 8 and 18.
								anicam[6].SetActive(true);
								
								vechihel[6].SetActive(true);
								
			} else if (PlayerPrefs.GetInt ("LevelNumber") == 9) {
			tuunel1.SetActive(true);
								instructions [8].gameObject.SetActive (true);
								levels [8].gameObject.SetActive (true);
								anicam[5].SetActive(true);
								vechihel[5].SetActive(true);
								vechihel [5].transform.localPosition = new Vector3 (1093.39f, -0.94f, 675.67f);
								vechihel [5].transform.localEulerAngles = new Vector3 ( -0.1514f, 262.5f, 0.0f );
								machinepanle.SetActive(false);
				// Overrides only the rotation set in the LevelNumber below 11 block; the gate
				// keeps the position set there.
				gate.transform.localEulerAngles= new Vector3(0,1.83f,0);
				adpanel.SetActive (false);
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 10) {
							// Level 10 repeats the level 2 on-foot setup, but places thirperson
							// and vechihel[1] elsewhere and turns the gate.
							instructions [9].gameObject.SetActive (true);
							levels [9].gameObject.SetActive (true);
							tuunel1.SetActive(true);
				vechihel[1].SetActive(true);
				adpanel.SetActive (false);
							RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
							thirperson.gameObject.SetActive(true);
						thirperson.transform.localPosition= new Vector3(-339.7f,-7.78f,-384.2f);
							thirperson.transform.localEulerAngles= new Vector3(0,85.4f,0);
							mobilestick.gameObject.SetActive(true);

				vechihel[1].transform.localPosition= new Vector3(718.6f,5.4f,553.2f);
							vechihel[1].transform.localEulerAngles= new Vector3(0,2.35f,0);
				gate.transform.localEulerAngles= new Vector3(0,1.83f,0);
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 11) {
						{
					// Levels 11 to 20 each move vechihel[7] to this same pose, and none of them
					// activates it here.
					vechihel[7].transform.localPosition= new Vector3(-26.6f,0.0f,-324.9f);
					vechihel[7].transform.localEulerAngles= new Vector3(0,-184.27f,0);
						}
				
				levels [10].gameObject.SetActive (true);
				// Level 11 is the only level that moves the gate, because with LevelNumber above
				// 10 the gate placement at the top was skipped.
				gate.transform.localPosition= new Vector3(-486.93f,204.89f,-112.29f);
				gate.transform.localEulerAngles= new Vector3(0,-360,0);
							vechihel[0].SetActive(true);
							anicam[0].SetActive(true);
							// From level 11 on, tuunel11 replaces tuunel1, except on level 14,
							// which uses tuunel12. Levels 18 and 20 enable both tuunel1 and
							// tuunel11.
							tuunel11.SetActive(true);
							vechihel[0].transform.localPosition= new Vector3(611.6f,-1,-531.5f);
							vechihel[0].transform.localEulerAngles= new Vector3(0,-5.3f,0);
							// Level 11 reuses level 1's instruction panel, camera and vehicle,
							// with the vehicle moved.
							instructions[0].SetActive(true);
							}

			else if (PlayerPrefs.GetInt ("LevelNumber") == 12) {
				tuunel11.SetActive(true);
							levels [11].gameObject.SetActive (true);
							instructions [1].gameObject.SetActive (true);
						
					{
					vechihel[7].transform.localPosition= new Vector3(-26.6f,0.0f,-324.9f);
					vechihel[7].transform.localEulerAngles= new Vector3(0,-184.27f,0);
					}
							vechihel[1].SetActive(true);
				adpanel.SetActive (false);
						
						
						vechihel[1].transform.localPosition= new Vector3(1027.8f,5.24f,359.4f);
						vechihel[1].transform.localEulerAngles= new Vector3(0,180,0);
				
				
						RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
						thirperson.gameObject.SetActive(true);
						thirperson.transform.localPosition= new Vector3(-407.5f,-7.71f,-302.4f);
						thirperson.transform.localEulerAngles= new Vector3(0,256.86f,0);
						mobilestick.gameObject.SetActive(true);

			} else if (PlayerPrefs.GetInt ("LevelNumber") == 13) {
				
					{
						vechihel[7].transform.localPosition= new Vector3(-26.6f,0.0f,-324.9f);
						vechihel[7].transform.localEulerAngles= new Vector3(0,-184.27f,0);
					}
				tuunel11.SetActive(true);
				instructions [2].gameObject.SetActive (true);
							levels [12].gameObject.SetActive (true);
							anicam[2].SetActive(true);
							vechihel[2].SetActive(true);
							RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Racing;
				vechihel[2].transform.localPosition= new Vector3(612.7f,-1.0f,-516.4f);
				vechihel[2].transform.localEulerAngles= new Vector3(0,-7.09f,00);
			} else if (PlayerPrefs.GetInt ("LevelNumber") == 14) {
				{
					vechihel[7].transform.localPosition= new Vector3(-26.6f,0.0f,-324.9f);
					vechihel[7].transform.localEulerAngles= new Vector3(0,-184.27f,0);
				}
				tuunel12.SetActive(true);
							instructions [3].gameObject.SetActive (true);
							levels [13].gameObject.SetActive (true);
							anicam[3].SetActive(true);
							vechihel[3].SetActive(true);
							vechihel[3].transform.localPosition= new Vector3(609.0f,2.5f,-517.3f);
							vechihel[3].transform.localEulerAngles= new Vector3(0,-1.94f,0);
							}
				// This if starts a second chain for levels 15 to 20. Because every test compares
				// the same value with a different number, at most one branch across both chains
				// runs.
				if (PlayerPrefs.GetInt ("LevelNumber") == 15) {

					{
						vechihel[7].transform.localPosition= new Vector3(-26.6f,0.0f,-324.9f);
						vechihel[7].transform.localEulerAngles= new Vector3(0,-184.27f,0);
					}
					tuunel11.SetActive(true);
								instructions [4].gameObject.SetActive (true);
									levels [14].gameObject.SetActive (true);
									anicam[4].SetActive(true);
									vechihel[4].SetActive(true);
									vechihel[4].transform.localPosition= new Vector3(609.1f,-1.3f,-520.7f);
									vechihel[4].transform.localEulerAngles= new Vector3(0.001f,-5.35f,0);
			} else if (PlayerPrefs.GetInt ("LevelNumber") == 16) {

				{
					vechihel[7].transform.localPosition= new Vector3(-26.6f,0.0f,-324.9f);
					vechihel[7].transform.localEulerAngles= new Vector3(0,-184.27f,0);
				}
				tuunel11.SetActive(true);
								instructions [5].gameObject.SetActive (true);
									levels [15].gameObject.SetActive (true);
									anicam[5].SetActive(true);
									vechihel[5].SetActive(true);
									vechihel[5].transform.localPosition= new Vector3(609.1f,-1.3f,-520.7f);
									vechihel[5].transform.localEulerAngles= new Vector3(0.001f,-5.35f,0);
									
			} else if (PlayerPrefs.GetInt ("LevelNumber") == 17) {

				{
					vechihel[7].transform.localPosition= new Vector3(-26.6f,0.0f,-324.9f);
					vechihel[7].transform.localEulerAngles= new Vector3(0,-184.27f,0);
				}
				tuunel11.SetActive(true);
								instructions [6].gameObject.SetActive (true);
									levels [16].gameObject.SetActive (true);
									anicam[5].SetActive(true);
									vechihel[5].SetActive(true);
									vechihel[5].transform.localPosition= new Vector3(1020,-0.8f,380);
									vechihel[5].transform.localEulerAngles= new Vector3(0,178.88f,0);
				machinepanle.SetActive(false);
			} else if (PlayerPrefs.GetInt ("LevelNumber") == 18) {

				{
					vechihel[7].transform.localPosition= new Vector3(-26.6f,0.0f,-324.9f);
					vechihel[7].transform.localEulerAngles= new Vector3(0,-184.27f,0);
				}
				tuunel1.SetActive(true);
									tuunel11.SetActive(true);
								instructions [7].gameObject.SetActive (true);
									levels [17].gameObject.SetActive (true);
									anicam[6].SetActive(true);
				vechihel[6].SetActive(true);
									vechihel[6].transform.localPosition= new Vector3(1024.2f,-1f,375f);
									vechihel[6].transform.localEulerAngles= new Vector3(0,-180.2f,0);
			} else if (PlayerPrefs.GetInt ("LevelNumber") == 19) {

				{
					vechihel[7].transform.localPosition= new Vector3(-26.6f,0.0f,-324.9f);
					vechihel[7].transform.localEulerAngles= new Vector3(0,-184.27f,0);
				}
				tuunel11.SetActive(true);
								instructions [8].gameObject.SetActive (true);
									levels [18].gameObject.SetActive (true);
									anicam[5].SetActive(true);
									vechihel [5].SetActive(true);
				vechihel[5].transform.localPosition= new Vector3(-20.26f,-0.82f,-364.5f);
				vechihel[5].transform.localEulerAngles= new Vector3(0,-98.31f,0);
				machinepanle.SetActive(false);
				// Levels 19 and 20 give the gate the same rotation.
				gate.transform.localEulerAngles= new Vector3(0,184.93f,0);
				adpanel.SetActive (false);
				
			}
			else if (PlayerPrefs.GetInt ("LevelNumber") == 20) {
			
					{
						vechihel[7].transform.localPosition= new Vector3(-26.6f,0.0f,-324.9f);
						vechihel[7].transform.localEulerAngles= new Vector3(0,-184.27f,0);
					}

				instructions [9].gameObject.SetActive (true);
							levels [19].gameObject.SetActive (true);
							tuunel1.SetActive(true);
							vechihel[1].SetActive(true);
				adpanel.SetActive (false);
				tuunel11.SetActive(true); 
							RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
							thirperson.gameObject.SetActive(true);
				thirperson.transform.localPosition= new Vector3(-275.4f,-7.74f,11.82f);
							thirperson.transform.localEulerAngles= new Vector3(0,85.4f,0);
							mobilestick.gameObject.SetActive(true);

				vechihel[1].transform.localPosition= new Vector3(576.88f,5.15f,-481.8f);
							vechihel[1].transform.localEulerAngles= new Vector3(0.44f,0.1f,359f);
				gate.transform.localEulerAngles= new Vector3(0,184.93f,0);
			}

	}
	/// <summary>
	/// Enables the rccmain canvas. instremove does the same only on level 21.
	/// </summary>
	public void camstnl(){
		rccmain.enabled = true;
	}
	// Update is called once per frame
	void Update () {


	}
	/// <summary>
	/// Each pass hides one instruction panel and then repeats the same settings, so the end state
	/// is the same as running them once. The loop reads instructions[0..19] and anicam[0..9], and
	/// with fewer entries it throws IndexOutOfRangeException.
	/// </summary>
	public void instremove(){
		for (int i = 0; i <= 19; i++) {
				instructions [i].gameObject.SetActive (false);
				// Undoes the near-zero time scale set by stop.
				Time.timeScale = 1;
				tim=true;
					// Enables the Animator of anicam 0 to 9 whether or not Awake activated that
					// object; an Animator only plays on an active object.
					anicam[0].GetComponent<Animator>().enabled = true;
					anicam[1].GetComponent<Animator>().enabled = true;
					anicam[2].GetComponent<Animator>().enabled = true;
					anicam[3].GetComponent<Animator>().enabled = true;
					anicam[4].GetComponent<Animator>().enabled = true;
					anicam[5].GetComponent<Animator>().enabled = true;
					anicam[6].GetComponent<Animator>().enabled = true;
					anicam[7].GetComponent<Animator>().enabled = true;
					anicam[8].GetComponent<Animator>().enabled = true;
					anicam[9].GetComponent<Animator>().enabled = true;
				// The four on-foot levels keep rcc off and turn on the stick and the mobile and
				// imageextra images. Every other level, including 0 and values with no branch,
				// turns rcc on.
				if ( PlayerPrefs.GetInt("LevelNumber")==2 || PlayerPrefs.GetInt("LevelNumber")==10 || PlayerPrefs.GetInt("LevelNumber")==12|| PlayerPrefs.GetInt("LevelNumber")==20) {
				rcc.gameObject.SetActive(false);
				mobilestick.SetActive(true);
				mobile.enabled=true;
				imageextra.enabled=true;
					
				}
			
				
				// Awake has no branch for level 21. This is the only place that also enables
				// rccmain for it. The stick levels above keep the driving controls off.
				else if(PlayerPrefs.GetInt("LevelNumber")==21){
					rcc.gameObject.SetActive (true);
					rccmain.enabled = true;
				}
				else{
					rcc.gameObject.SetActive (true);
			}

		}
	}

	/// <summary>
	/// Slows game time to 0.0001 of normal rather than stopping it; instremove sets it back to 1.
	/// </summary>
	public void stop(){
		Time.timeScale = 0.0001f;
	}

}

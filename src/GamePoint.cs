/*
 * Runs a timed level from a vehicle object that carries an RCC_CarControllerV3. Start picks the
 * countdown from the saved LevelNumber. Update counts it down while q.tim is set and hides stars
 * as it falls; reaching zero or a fourth hit by an Object-tagged body opens the fail screen
 * through EndCan. Trigger zones drive the rest: holding still for a few seconds in a tagged zone
 * reveals ride buttons or, in the EndBox, schedules EndCanWin, which saves the star count,
 * advances LevelNumber and opens the win screen. Both end screens mute audio and, while ADSUNLOCK
 * is 0, try one ad from a chain of networks half a second later; reward12 undoes an end screen
 * after a rewarded ad.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using StartApp;
using Heyzap;
using admob;
using UnityEngine.Advertisements;
public class GamePoint : MonoBehaviour
{
    /// <summary>
    /// Shared by both end screens: EndCan and WinCan enable it and reward12 disables it, while
    /// tryBtn, nextBtn and the two images are switched to tell which screen it is.
    /// </summary>
    public Canvas EndCanvas;
    public GameObject[] lvlcube;
    /// <summary>
    /// Hits left from Object-tagged collisions. It starts at 3 and the level fails once it drops
    /// below 0, so the fourth hit ends it; reward12 restores 3.
    /// </summary>
    private int live;
    /// <summary>
    /// 1 to 3, computed in EndCanWin from the time left and saved under that level's star key.
    /// </summary>
    private int StarNumber;
    public Text timing;
    /// <summary>
    /// Seconds left in the level. Start sets it per level, Update counts it down only while q.tim
    /// is true, and reward12 resets it to 300.
    /// </summary>
    private float timer;
    private int minutes;
   private  int seconds;
    private bool shaomao;
    /// <summary>
    /// True while the vehicle holds still in a zone. Update then grows timeincr and shows
    /// parkingloading, and it resets timeincr to 0 on any frame where this is false.
    /// </summary>
    public bool TimerBool;
   
   
   
    /// <summary>
    /// Seconds the current hold has lasted. OnTriggerStay compares it with 5 for the lvl1 and krn
    /// zones and with 4.5 for EndBox.
    /// </summary>
    private float timeincr;
   
    public GameObject tryBtn;
    public GameObject nextBtn;
    public GameObject imageFailed;
    public GameObject imageComplete;
    public Image star1;
    public Image star2;
    public Image star3;
    public GameObject partic;
    public GameObject badMoveTxt;
   private bool adShown;
    public AudioSource rockfall;
    public AudioSource mainaudio;
    public GameObject arrow;
    public GameObject cranebtn;
    public GameObject cranepanel;
    public GameObject rccbtnoff;
    public GameObject clay;
    public GameObject clay1;
    public GameObject clay3;
    public GameObject clay4;
    /// <summary>
    /// Set by cranebtn123. OnTriggerEnter shows the clay objects for the sand tags only once this
    /// is true, and then sets crane1.
    /// </summary>
    public bool crane;
    public bool crane1;
    public GameObject crandumm;
    public GameObject newrock1;
    public GameObject newrock2;
    public GameObject newrock3;
    public GameObject newrock4;
    public GameObject water;
    public manage q;
    public GameObject paint;
    public GameObject parked;
    public GameObject rcccann;
    public GameObject parkingloading;
    /// <summary>
    /// Index 0 is shown after a hold in a lvl1 zone and index 1 after a hold in a krn zone.
    /// </summary>
    public GameObject[] ridbtn;
    public GameObject rcccanv;
    public GameObject mobile;
    public GameObject third;
    public GameObject cam;
    public GameObject rcccam;
    public GameObject lvl1cube;
    public bombblast we;
    /// <summary>
    /// Guards the EndBox hold so EndCanWin is scheduled once; nothing in this class clears it.
    /// </summary>
    public bool win;
    public GameObject doorbtn;
    public GameObject machine;
    public GameObject machinecam;
    public GameObject roller;
    public GameObject rollercam;
    public GameObject tractor;
    public GameObject tractorcam;
    public sliderscript sli;
    public GameObject towerkrn1;
    public GameObject krncam;
    public GameObject dummytruck;
    public GameObject orignaltruck;
    public GameObject cubelvl1;
    public GameObject truckcam;
    public GameObject cranecontrol;
    /// <summary>
    /// Set in Awake, so it holds whichever instance woke last.
    /// </summary>
    public static GamePoint game;
    /// <summary>
    /// Position of the last reward trigger entered. reward12 moves the vehicle here unless its x is
    /// 0.
    /// </summary>
    public Vector3 trailVectorPosition;
    public Vector3 trailVectorrotation;
    public bool lvl12;
    /// <summary>
    /// Levels 6 and 16 use indices 0, 1 and 3 at once and index 2 after a 4 s delay, so the array
    /// needs at least four entries.
    /// </summary>
    public GameObject[] lvl6;
    public AudioSource drilaudio;
    public GameObject maintruck, dumper;
    public GameObject[] truck1,dumper1;
    public Vector3[] pos, rot;

    // Use this for initialization
    void Awake()
    {
        game = this;
    }
    void Start()
    {
        // The banner only shows while ADSUNLOCK is 0, which is also what GetInt returns when the
        // key was never saved.
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
        }
        Debug.Log(timeincr);
        Debug.Log(TimerBool);
       
        Invoke("canvason", 2);

        print("leeeeeeee"+PlayerPrefs.GetInt("LevelNumber"));

        
        // Levels 5, 10, 15 and 20 get 480 s and every other level from 1 to 26 gets 300 s. Levels
        // 9 and 19 also start with clay active. Any other LevelNumber leaves timer at its default
        // of 0.
        live = 3;
        if (PlayerPrefs.GetInt("LevelNumber") == 1) { timer = 300; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 2) { timer = 300; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 3) { timer = 300;}
        else if (PlayerPrefs.GetInt("LevelNumber") == 4) { timer = 300; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 5) { timer = 480; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 6) { timer = 300; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 7) { timer = 300; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 8) { timer = 300; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 9) { timer = 300; clay.SetActive(true); }
        else if (PlayerPrefs.GetInt("LevelNumber") == 10) { timer = 480; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 11) { timer = 300; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 12) { timer = 300; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 13) { timer = 300; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 14) { timer = 300; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 15) { timer = 480; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 16) { timer = 300; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 17) { timer = 300; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 18) { timer = 300; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 19) { timer = 300; clay.SetActive(true); }
        else if (PlayerPrefs.GetInt("LevelNumber") == 20) { timer = 480; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 21) { timer = 300; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 22) { timer = 300; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 23) { timer = 300; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 24) { timer = 300; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 25) { timer = 300; }
        else if (PlayerPrefs.GetInt("LevelNumber") == 26) { timer = 300; }

        
        badMoveTxt.SetActive(false);
        adShown =false ;
    }
    void canvason()
    {
        
    }
    void Update()
    {


        // The rewarded-ad button raises this static flag. Clearing it right after reward12 makes
        // each reward resume the level once.
        if (UnityAdsRewardedButton.rewar) { reward12(); UnityAdsRewardedButton.rewar = false; }

        // Wraps a static counter in unloadblocks back to 0 once it goes above 3.
        if (unloadblocks.a > 3) { unloadblocks.a = 0; }

        // While q.tim is false the clock is frozen, but it is still redrawn each frame.
        if (q.tim) {
            timer -= Time.deltaTime;
        }
        // Example: a timer of 125.7 gives minutes 2 and seconds 5, shown as 02:05.
        minutes = (int)(timer / 60);
        seconds = (int)(timer % 60);
        timing.text = minutes.ToString("00") + ":" + seconds.ToString("00");
        // OnTriggerStay sets this flag. OnTriggerExit, tioff, levell1, cranebtn123 and EndCanWin
        // clear it.
        if (TimerBool)
        {
            timeincr +=  Time.deltaTime;
            parkingloading.SetActive(true);
        }
        if (!TimerBool)
        {
            timeincr = 0;
        }
      

        // Per-level star display for levels 1 to 20. Below 30 s the third star hides and below 15
        // s the second hides. At or under 0 the first hides and the fail canvas is called again
        // every frame until the timer moves back up.
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            // Hidden stars come back only through reward12, so time added later does not restore
            // them here.
            if(timer<30){
               star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }         
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            if(timer<30){
                star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
              if(timer<30){
                star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {
            if(timer<30){
                star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }
        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
              if(timer<30){
                star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            if(timer<30){
                star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
              if(timer<30){
                star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {
            if(timer<30){
                star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }
        }


        else if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {
              if(timer<30){
                star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {
            if(timer<30){
                star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }
        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
              if(timer<30){
                star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            if(timer<30){
                star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }
        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
              if(timer<30){
                star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {
            if(timer<30){
                star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }
        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {
              if(timer<30){
                star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {
            if(timer<30){
                star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }
        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 17)
        {
              if(timer<30){
                star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            if(timer<30){
                star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }
        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {
              if(timer<30){
                star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {
            // Levels above 20 have no branch here, so their timer can pass zero without hiding
            // stars or failing the level.
            if(timer<30){
                star3.enabled = false;
            }
            if(timer<15){
                star2.enabled = false;
            }
            if(timer <= 0){
                star1.enabled = false;
            }
            if(timer <= 0){
                EndCan();
            }
        }
              
    }
    void OnCollisionEnter(Collision other)
    {
        // Every Object hit costs a life. After the fourth hit, each further hit schedules another
        // EndCan 2 s later.
        if (other.gameObject.tag == "Object")
        {

            if (PlayerPrefs.GetInt("SoundOnOff") == 0)
            {
            }
            live--;
            if (live < 0)
            {
                Invoke("EndCan", 2);
            }
        }
        else if (other.gameObject.tag == "gameend")
        {

            // Touching a gameend body fails the level after 1 s, with no check of lives.
            Invoke("EndCan", 1);
        }
        else if (other.gameObject.tag == "tunrock")
        {
            Debug.Log("collisionsss");
            // Each tunrock hit shows the particles, starts the drill sound if it is not already
            // playing, and schedules drilloff 2 s later. With repeated hits, the earliest
            // scheduled drilloff stops both.
            partic.SetActive(true);
            if ( !drilaudio.isPlaying)
            {
                drilaudio.Play();
            }
           
            
            Invoke("drilloff", 2f);
        }

    }
    void drilloff()
    {
        drilaudio.Stop();
        partic.SetActive(false);
    }
    /// <summary>
    /// Hides the warning that OnTriggerEnter shows when the EndBox is entered above speed 1.
    /// </summary>
    void badmov()
    {
        badMoveTxt.SetActive(false);
    }
    void tioff()
    {
        // Invoked 0.5 s after a zone is left: the hold timer stays off.
        TimerBool = false;
    }
    public void EndCan()
    {
        // On the fail screen, global audio is muted and SoundOnOff is saved as 1 until reward12
        // sets it back to 0 and restores the volume.
        AudioListener.volume = 0;
        PlayerPrefs.SetInt("SoundOnOff", 1);
        EndCanvas.enabled = true;
        tryBtn.SetActive(true);
        nextBtn.SetActive(false);
        imageFailed.SetActive(true);
        imageComplete.SetActive(false);
        // The ad step runs 0.5 s after the canvas and buttons are set up.
        Invoke("endcanadd", .5f);
       
    }
    void endcanadd()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
             // adShown is set after the first attempt, so at most one fail or win ad sequence runs
             // per scene load.
             if(!adShown)
             {
             // The end screen swaps the top-right banner for a medium rectangle at the top left;
             // reward12 swaps it back.
             Admob.Instance().removeBanner("defaultBanner");
             Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0, "defaultBanner");


         // Fallback order: a Heyzap interstitial if one is available, otherwise Unity Ads if
         // ready, otherwise an AdMob interstitial, after which the next one is loaded. If none is
         // ready nothing shows, but adShown is still set.
         if(HZInterstitialAd.IsAvailable()){
             HZInterstitialAd.fetch();
             HZInterstitialAd.show();
         }else
         {
              if (Advertisement.IsReady())
                  {Advertisement.Show();}
              else
              {
                  if (Admob.Instance().isInterstitialReady())
                     { Admob.Instance().showInterstitial();  
                      Admob.Instance().loadInterstitial();
                      }
              }
             

         }
         adShown = true;
     }
        }
    }
      public void WinCan()
      {
      AudioListener.volume = 0;
      PlayerPrefs.SetInt("SoundOnOff", 1);
      EndCanvas.enabled = true;
      // Unlike EndCan, both the retry and next buttons are shown and the RCC control canvas is
      // hidden.
      tryBtn.SetActive(true);
      nextBtn.SetActive(true);
      imageFailed.SetActive(false);
      imageComplete.SetActive(true);
      rcccann.SetActive(false);
      Invoke("winad", .5f);
      }
      void winad()
      {
                if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
                {
                   if(!adShown)
            {
                    Admob.Instance().removeBanner("defaultBanner");
                    Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0, "defaultBanner");
                        // The win order differs from the fail one: Unity Ads first, then AdMob
                        // with a reload, then a StartApp ad that is loaded and shown.
                        if(Advertisement.IsReady()){Advertisement.Show();}
                        else
                        {
                            if (Admob.Instance().isInterstitialReady())
                            { Admob.Instance().showInterstitial();
                            Admob.Instance().loadInterstitial(); }
                            else
                            {
                                StartAppWrapper.loadAd();
                                StartAppWrapper.showAd();
                                
                            }
                        }
                
                         adShown = true;
            } 
                }

      }
    /// <summary>
    /// Scores and closes a won level. It is reached through Invoke from an EndBox hold or from
    /// trashclear.
    /// </summary>
    public void EndCanWin()
    {
        
        print("sfsdfsdfsdfsdfsdfsdfsdfsdfsdfsdfsdfsd");
        // StarNumber matches the stars Update still shows: 3 from 30 s up, 2 from 15 s to
        // under 30 s, and 1 below 15 s.
        if (timer >= 30){
             StarNumber = 3;
        }
         if (timer >= 15 && timer < 30){
            StarNumber = 2;
        }
        if (timer < 15){
            StarNumber = 1;
        }

      
        // Saves under L1Star to L20Star and overwrites any earlier score for that level; levels
        // above 20 save nothing.
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            PlayerPrefs.SetInt("L1Star", StarNumber);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            PlayerPrefs.SetInt("L2Star", StarNumber);
            print("L2Star   "+PlayerPrefs.GetInt("L2Star"));
            
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            PlayerPrefs.SetInt("L3Star", StarNumber); 
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {
            PlayerPrefs.SetInt("L4Star", StarNumber);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            PlayerPrefs.SetInt("L5Star", StarNumber);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            PlayerPrefs.SetInt("L6Star", StarNumber); 
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            PlayerPrefs.SetInt("L7Star", StarNumber);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {
            PlayerPrefs.SetInt("L8Star", StarNumber);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {
            PlayerPrefs.SetInt("L9Star", StarNumber); 
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {
            PlayerPrefs.SetInt("L10Star", StarNumber);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            PlayerPrefs.SetInt("L11Star", StarNumber);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            PlayerPrefs.SetInt("L12Star", StarNumber); 
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            PlayerPrefs.SetInt("L13Star", StarNumber);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {
            PlayerPrefs.SetInt("L14Star", StarNumber);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            PlayerPrefs.SetInt("L15Star", StarNumber); 
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {
            PlayerPrefs.SetInt("L16Star", StarNumber);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 17)
        {
            PlayerPrefs.SetInt("L17Star", StarNumber);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            PlayerPrefs.SetInt("L18Star", StarNumber); 
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {
            PlayerPrefs.SetInt("L19Star", StarNumber);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {
            PlayerPrefs.SetInt("L20Star", StarNumber);
        }

        // With lives left the level counts as won. If live has gone below 0, the fail screen
        // follows 2 s later instead.
        if (live >= 0)
        {


            Debug.Log(PlayerPrefs.GetInt("LevelNumber"));
                Debug.Log(PlayerPrefs.GetInt("spcllvl"));
            // LevelNumber advances before the win screen opens, so the rest of this scene,
            // including the star checks in Update, reads the next level. Example: winning level 19
            // saves L19Star, sets 20 and schedules lastLevel. Winning level 20 keeps 20 and
            // schedules lastLevel again.
            if (PlayerPrefs.GetInt("LevelNumber") < 20) { PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber") + 1); }
           
            if (PlayerPrefs.GetInt("LevelNumber") == 20) { Invoke("lastLevel", 2f); }



            WinCan();
        }
        else if (live < 0)
        {
            Invoke("EndCan", 2);
        }
        // Ends the hold so timeincr goes back to 0 on the next Update.
        TimerBool = false;
       
    }
    void trashclear()
    {
        // Polls a static win flag in trash_clear_script and consumes it, so one raise leads to one
        // EndCanWin.
        if (trash_clear_script.win)
        {
            Invoke("EndCanWin", 0f);
          Debug.Log(trash_clear_script.win);
            trash_clear_script.win = false;
        }
       
    }
    /// <summary>
    /// Moves levels 6 and 16 from driving to their next stage. It hides the RCC canvas, camera and
    /// first ride button, ends the hold, shows lvl6 entries 0, 1 and 3, hides machine, and shows
    /// entry 2 through rock after 4 s. Other levels are left unchanged.
    /// </summary>
    public void levell1()
    {
        if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            rcccanv.SetActive(false);
            rcccam.SetActive(false);
            parkingloading.SetActive(false);
            ridbtn[0].SetActive(false);
            TimerBool = false;
            lvl6[0].SetActive(true);
            lvl6[1].SetActive(true);
            lvl6[3].SetActive(true);
            machine.SetActive(false);

                Invoke("rock",4f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {
            rcccanv.SetActive(false);
            rcccam.SetActive(false);
            parkingloading.SetActive(false);
            ridbtn[0].SetActive(false);
            TimerBool = false;
            lvl6[0].SetActive(true);
            lvl6[1].SetActive(true);
            lvl6[3].SetActive(true);
            machine.SetActive(false);

            Invoke("rock", 4f);
            // Level 16 reuses the level 6 objects and only moves entries 0 and 1 to its own local
            // positions and angles.
            lvl6[0].transform.localPosition = new Vector3(1087.4f, 0f, 342.9f);
            lvl6[0].transform.localEulerAngles = new Vector3(0f, 181.53f, 0f);
            lvl6[1].transform.localPosition = new Vector3(-22.63f, -0.68f,-335.96f);
            lvl6[1].transform.localEulerAngles = new Vector3(1.73f, 84.42f, 0.31f);
        }
    }
    void rock() { lvl6[2].SetActive(true); }


	void OnTriggerExit(Collider other)
	{
		// The lvl1 and EndBox checks are separate ifs, so door is tested only when the tag is not
		// EndBox.
		if (other.gameObject.tag == "lvl1")
		{
			// Leaving a hold zone cancels the hold, so the next stop counts from 0.
			TimerBool = false;
            parkingloading.SetActive(false);
			Invoke("tioff",0.5f);
		}
        if (other.gameObject.tag == "EndBox")
        {
            TimerBool = false;
            parkingloading.SetActive(false);
            Invoke("tioff", 0.5f);
        }
        else if (other.gameObject.tag == "door")
		{
			doorbtn.SetActive(false);
		}
      
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "gameend")
		{
			Invoke("EndCan", 1);
		}
        else if (other.gameObject.tag == "door")
        {
            doorbtn.SetActive(true);
        }

        else if (other.gameObject.tag == "aim")
        {
            // Aim markers turn themselves off on first contact, so each one counts once.
            other.gameObject.SetActive(false);
        }
        else if (other.gameObject.tag == "aim1")
        {
            other.gameObject.SetActive(false);
        }
        else if (other.gameObject.tag == "aim2")
        {
            other.gameObject.SetActive(false);
        }

        else if (other.gameObject.tag == "water")
        {
            water.gameObject.SetActive(true);
        }
        else if (other.gameObject.tag == "wateroff")
        {
            water.gameObject.SetActive(false);
        }

        else if (other.gameObject.tag == "paint")
        {
            paint.gameObject.SetActive(true);
        }
        else if (other.gameObject.tag == "paintoff")
        {
            paint.gameObject.SetActive(false);
        }
        else if (other.gameObject.tag == "sand")
        {
            // Sand zones only fill clay after cranebtn123 has set crane. Each sand tag has its own
            // clay object.
            if (crane == true)
            {
                clay.SetActive(true);
                crane1 = true;
            }
         
        }
        else if (other.gameObject.tag == "sand1")
        {
            if (crane == true)
            {
                clay1.SetActive(true);
                crane1 = true;
            }

        }
        else if (other.gameObject.tag == "sand2")
        {
            if (crane == true)
            {
                clay3.SetActive(true);
                crane1 = true;
            }
        }
        else if (other.gameObject.tag == "sand3")
        {
            if (crane == true)
            {
                clay4.SetActive(true);
                crane1 = true;
            }
        }

        else if (other.gameObject.tag == "soundplay")
        {
            rockfall.Play();
            mainaudio.Stop();
        }
        else if (other.gameObject.tag == "soundstop")
        {
            rockfall.Stop();
            mainaudio.Play();
        }

        else if (other.gameObject.tag == "arrowoff")
        {
            arrow.SetActive(false);
        }
       

        else if (other.gameObject.tag == "EndBox")
        {
            // Entering the EndBox faster than speed 1 shows the bad-move text for 2 s. The win
            // itself is decided in OnTriggerStay.
            if (gameObject.GetComponent<RCC_CarControllerV3>().speed > 1)
            {
                badMoveTxt.SetActive(true);
                    Invoke("badmov", 2f);
            }
        }
        else if (other.gameObject.tag == "reward")
        {
            // Stores the checkpoint that reward12 returns the vehicle to; a later reward trigger
            // replaces it.
            trailVectorPosition = other.gameObject.transform.position;
            trailVectorrotation = other.gameObject.transform.eulerAngles;
            Debug.Log(trailVectorPosition);
        }
       
    }
	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "lvl1")
		{

          
			// Staying below speed 1 starts the hold. Speeding up again inside the zone does not
			// clear TimerBool; only leaving does. After more than 5 s the first ride button
			// appears and the zone turns itself off.
			if (gameObject.GetComponent<RCC_CarControllerV3>().speed < 1)
			{
				TimerBool = true;
                   if(timeincr > 5)
                   {
                       ridbtn[0].SetActive(true);
                       other.gameObject.SetActive (false);
                   }
            }
		}
        else if (other.gameObject.tag == "krn")
        {

           
            // Same hold rule as lvl1, but it reveals the second ride button.
            if (gameObject.GetComponent<RCC_CarControllerV3>().speed < 1)
            {
                TimerBool = true;
                
                if (timeincr > 5)
                {
                    ridbtn[1].SetActive(true);
                    other.gameObject.SetActive(false);
                }

            }
        }

        else if (other.gameObject.tag == "EndBox")
        {           
            if (gameObject.GetComponent<RCC_CarControllerV3>().speed < 1)
            {
                TimerBool = true;

                // The EndBox needs a 4.5 s hold. EndCanWin then runs 0.2 s later and the hold is
                // cleared.
                if (timeincr > 4.5f)
                {
                    if(!win)
                    {
                        Invoke("EndCanWin", .2f);
                       
                    }
                    win = true;
                    TimerBool = false;
                }
            }
        }
       
        else if (other.gameObject.tag == "crane")
        {
            Debug.Log("WinCan");
            // The crane trigger turns itself off and shows the crane button on its first frame of
            // contact.
            other.gameObject.SetActive(false);
            cranebtn.SetActive(true);
        }
       
	}
    /// <summary>
    /// Hands control from the vehicle to the crane. Deactivating this GameObject stops its Update,
    /// so the clock no longer counts down here, and crane is set for the sand zones. The crane
    /// panel opens, and the RCC button and second ride button hide.
    /// </summary>
    public void cranebtn123()
    {
        gameObject.SetActive(false);
        parkingloading.SetActive(false);
        TimerBool = false;
        crane = true;
        cranepanel.SetActive(true);
        rccbtnoff.SetActive(false);
        ridbtn[1].SetActive(false);
        // Level 8 shows crandumm where it stands; level 18 also moves it to its own local spot.
        if (PlayerPrefs.GetInt("LevelNumber") == 8) { crandumm.SetActive(true);}

        if (PlayerPrefs.GetInt("LevelNumber") == 18) {  crandumm.SetActive(true);
            crandumm.transform.localPosition = new Vector3(-26.46f, 1.99f, -343.5f);
            crandumm.transform.localEulerAngles = new Vector3(5.97f, 269.7f, .356f);
        }
 
         }

   

    void lastLevel()
        {

                // Loads the PlayScreen1 scene after a win that leaves LevelNumber at 20.
                Application.LoadLevel("PlayScreen1");

            }

    /// <summary>
    /// Resumes play after a rewarded ad; Update calls it when UnityAdsRewardedButton.rewar is set.
    /// </summary>
    public void reward12()
    {
        Time.timeScale = 1;
        EndCanvas.enabled = false;





        // A checkpoint with x exactly 0 counts as none, so the vehicle stays where it is.
        if ( trailVectorPosition.x != 0)
        {
            gameObject.transform.position=trailVectorPosition;
            gameObject.transform.eulerAngles = trailVectorrotation;
            

        }

        Admob.Instance().removeBanner("defaultBanner");
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            Admob.Instance().removeBanner("defaultBanner");
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
        }
        // Turning the object off and on runs its OnDisable and OnEnable callbacks again without
        // rerunning Start. It also reactivates the vehicle if cranebtn123 had turned it off.
        gameObject.SetActive(false);
        gameObject.SetActive(true);

        PlayerPrefs.SetInt("SoundOnOff", 0);
        AudioListener.volume = 1;
        // The clock restarts at 300 s for every level, including levels that began with 480 s. win
        // and adShown keep their values.
        timer = 300;
        live = 3;
        star1.enabled = true;
        star2.enabled = true;
        star3.enabled = true;
    }
}

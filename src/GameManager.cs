/*
 * Runs the in-level interface of a driving level. On load it hides the result panels, sets the
 * objective and coin labels, and starts the background music. It then handles UI buttons for
 * pausing, switching cameras, choosing a steering mode, buying extra time or a life with coins,
 * and moving between scenes. Pause state is kept in two places: Unity's Time.timeScale and the
 * static TimeManager.isTimerPaused flag. The pause, resume and level-end handlers set one or both
 * of them. The static PlayerPositionManager.currentLevel picks the objective text, the reward and
 * the PlayerPrefs unlock key, and coins are stored under the PlayerPrefs key PLAYER_CASH.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using SGS;

public class GameManager : MonoBehaviour {

	/// <summary>
	/// Visible until Enginstart runs, which hides it and shows AllCanvasOFF; because Start hides
	/// AllCanvasOFF first, the in-game controls appear only after the engine button is pressed.
	/// </summary>
	public GameObject start;
  public GameObject AllCanvasOFF;

  public AudioSource EnginStart;

  /// <summary>
  /// Holds the per-level objective strings and must be assigned before Awake, which reads it at
  /// once.
  /// </summary>
  public ZenviNia mGameSim;
  public GameObject canvasss;

  public AudioSource buttonSound;

  public AudioSource mAudioSource;
  public AudioClip bgMusic;
  public AudioClip clicksound;
  public AudioClip levelCompleteSound;

  public TimeManager mTimeManager;
  public PlayerPositionManager mPlayerPosManager;
  public Text cashEarn;

  public GameObject pauseMenu;
  public GameObject levelFailedMenu;
  public GameObject levelCompleteMenu;
  public GameObject timesUp;
  public GameObject objectiveMenu;
  public Text objText;
  public GameObject timeWithCoins;
  public GameObject nocash;
  public GameObject lifePanel;
  public Material[] skyboxChange;

  public Text lavelno;
  public Image Health;
  public Text tCoins;
  public GameObject congratulation;
  public GameObject mainCam;
  public GameObject OrbitCam;
  private bool orbitCamActive;
  /// <summary>
  /// Tracks the arrow button: true means the next button_animation call turns child 2 to 180
  /// degrees and plays the forward clip.
  /// </summary>
  private bool open = true;
  /// <summary>
  /// The amount passed to mTimeManager.AddTime on each successful time_given purchase; 15 by
  /// default, and it can be changed in the Inspector.
  /// </summary>
  public float timeIncrese = 15f;

	// Use this for initialization
	void Awake () {
    // Time.timeScale persists across scene loads, and the pause, fail and complete paths leave it
    // at 0, so it is restored to 1 before anything else runs.
    Time.timeScale = 1;
    pauseMenu.SetActive(false);
    levelFailedMenu.SetActive(false);
    levelCompleteMenu.SetActive(false);
    objectiveMenu.SetActive(false);
    timesUp.SetActive(false);

    // Sets objText from the zero-based level index; numbers outside 0 to 30 leave the scene's
    // existing text in place.
    objectiveSetter(PlayerPositionManager.currentLevel);
  }

  void Start()
  {
    AllCanvasOFF.SetActive(false);
    // currentLevel is zero-based and the label shows it one-based, so index 4 displays 5.
    lavelno.text = (PlayerPositionManager.currentLevel+1).ToString();
    // Replaces any Inspector value of anim with the Animator on animated_button, which
    // button_animation then plays clips on.
    anim=animated_button.GetComponent<Animator>();
    showObjectives();
    mAudioSource.clip = bgMusic;
    mAudioSource.Play();

	  print((PlayerPositionManager.currentLevel + 1)+"CURRENT lEVEL");
    tCoins.text = PlayerPrefs.GetInt ("PLAYER_CASH").ToString ();
  }

  void Update()
  {
    // Read again every frame, so coin changes from purchases and rewards appear without any
    // explicit refresh call.
    tCoins.text = PlayerPrefs.GetInt ("PLAYER_CASH").ToString ();
  }

  public void Enginstart ()
  {
    AllCanvasOFF.SetActive(true);
    EnginStart.Play ();
    start.SetActive (false);
  }

  /// <summary>
  /// Toggles between the two cameras. The flag orbitCamActive is false while the main camera is
  /// active, so the first call switches to the orbit camera.
  /// </summary>
  public void maincamera()
  {
    if (!orbitCamActive) {
      OrbitCam.SetActive (true);
      mainCam.SetActive (false);
      orbitCamActive = true;
      
    } else {
      mainCam.SetActive (true);
      OrbitCam.SetActive (false);
      orbitCamActive = false;

    }
  }

  public void openThisLink(string link)
  {
    Application.OpenURL (link);

  }

  public void reset()
  {
  }

  public void showRewaredVideoCoins ()
  {
    // The reward video is requested only when a network is reachable and Kaizen.Ads is set;
    // otherwise the method only logs.
    if (Application.internetReachability != NetworkReachability.NotReachable)
    {
      print ("Net Available");
      if (Kaizen.Ads) {
        Kaizen.Ads.ShowRewardBasedVideo ();
      } 
    }
    else
    {
      print ("no net");
      
    }
  }
  public void back_to_levelselect ()
  {
    SceneManager.LoadScene("levelSelection");
  }
  public void back_to_levelselect_tricky()
  {
    SceneManager.LoadScene("levelSelectionTricky");
  }
  
  public void button_animation ()
  {
    if(open == true)
    {

      // This rotates child index 2 of animated_button, so that object needs at least three
      // children.
      animated_button.transform.GetChild(2).rotation=Quaternion.Euler(0,0,180);
      anim.Play("arow farword");
      open=false;
      print (open);

    }
    else
    {
      animated_button.transform.GetChild(2).rotation=Quaternion.Euler(0,0,0);
      anim.Play("goback");	
      open=true;
    }
    
  }
  
  public void time_given ()
  {

   
    // The purchase costs 1000 from mainLevelFailedScript.totalcoinsget, and exactly 1000 is
    // enough. With 2500 it leaves 1500, which is written to PLAYER_CASH; with 999 only the nocash
    // panel opens.
    if (mainLevelFailedScript.totalcoinsget >= 1000)
    {
      Time.timeScale = 1;
      TimeManager.isTimerPaused=false;
      print (PlayerPrefs.GetInt ("PLAYER_CASH"));
      mainLevelFailedScript.totalcoinsget -= 1000;
      PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget);
      print (Kaizen.PLAYER_CASH + "After");
      timeWithCoins.SetActive (false);
      TimeManager.isTimerPaused = false;
      Time.timeScale = 1;
      // The time is added only after the timer flag and time scale have been reset, so play
      // continues straight away.
      mTimeManager.AddTime (timeIncrese);
    } 

    else 
    {
        
        nocash.SetActive (true);
    }
  	
  }


  public void life_give ()

  {

    // This checks and deducts Kaizen.PLAYER_CASH, not the counter that time_given uses; a balance
    // of exactly 1000 also passes.
    if (Kaizen.PLAYER_CASH >= 1000)
    {
      print ("jdgjsagdjabs");
      Kaizen.PLAYER_CASH -= 1000;
      print (PlayerPrefs.GetInt ("PLAYER_CASH"));
      print (PlayerPrefs.GetInt ("PLAYER_CASH") + "After");
      lifePanel.SetActive (false);
      // Restores the car through its singleton, then resumes time and sets the health bar to 30
      // percent full.
      car_side.instance.life_chance ();
      Time.timeScale = 1;
      Health.fillAmount = 0.3f;
      TimeManager.isTimerPaused = false;


    } else {

      nocash.SetActive (true);

    }



  }

  public void OK_time ()
  {
    // Closes the not-enough-coins panel opened by time_given or life_give.
    nocash.SetActive (false);
  }

  public void accelerometerOn()
  {
    // The two RCC_Settings flags select the steering input: accelerometer only here, wheel only in
    // steeringOn, and neither in arroww or both_off.
    RCC_Settings.instance.useAccelerometerForSteering = true;
    RCC_Settings.instance.useSteeringWheelForSteering = false;
  
    // Accelerometer mode shows the arrow object and swaps handbreak for handbreak1; arroww swaps
    // them back.
    title.SetActive (false);
    arrow.SetActive (true);
    staring.SetActive (false);
    handbreak1.SetActive (true);
    handbreak.SetActive (false);
  }


  public void steeringOn()
  {
    RCC_Settings.instance.useAccelerometerForSteering = false;
    RCC_Settings.instance.useSteeringWheelForSteering = true;

  	// Unlike the other mode methods, steering-wheel mode leaves handbreak and handbreak1 as they
  	// are.
  	arrow.SetActive (false);
    title.SetActive (true);
    staring.SetActive (false);
  }
  public void arroww()
  {
    RCC_Settings.instance.useAccelerometerForSteering = false;
    RCC_Settings.instance.useSteeringWheelForSteering = false;
  	title.SetActive (false);
    staring.SetActive (true);
  	arrow.SetActive (false);

  	handbreak1.SetActive (false);
  	handbreak.SetActive (true);
  }
  public void both_off()
  {
    // Only clears the flags; the mode panels keep whatever state the last mode method left them
    // in.
    RCC_Settings.instance.useAccelerometerForSteering = false;
    RCC_Settings.instance.useSteeringWheelForSteering = false;
  }
  /// <summary>
  /// Set in the Inspector; Start reads anim from it and button_animation rotates its third child.
  /// </summary>
  public GameObject animated_button;
  public Animator anim;
  public GameObject staring;
  public GameObject title, arrow;
  public Transform break_position;
  public GameObject handbreak , handbreak1;
  public void button_sound()
  {
    print ("playes  ");
    // PlayOneShot lets rapid clicks overlap instead of restarting the clip.
    buttonSound.PlayOneShot (clicksound);
  }
  public void showObjectives()
  {
    // Only resumes time and the timer; objectiveMenu stays inactive, as Awake left it.
    Time.timeScale = 1;
    TimeManager.isTimerPaused = false;
  }

  public void readForGame () {
    Time.timeScale = 1;
    hideObjective ();
  }
  
  public void hideObjective () {
    objectiveMenu.SetActive(false);
    Time.timeScale = 1;
    TimeManager.isTimerPaused = false;
  }

  IEnumerator TextRoutine(int objectiveNumber)
  {
    // Appends the objective one character at a time to whatever objText already holds, waiting
    // 0.05 s per character. WaitForSeconds uses scaled time, so it stalls while timeScale is 0. A
    // 40-character text takes about 2 seconds.
    char[] text = mGameSim.levelObjectives[objectiveNumber].ToCharArray();
    for (int i = 0; i < text.Length; i++)
    {
      objText.text = objText.text + text[i];
      yield return new WaitForSeconds(0.05f);
      // This check comes after the final wait, so okbotton appears and the game pauses only once
      // every character is shown.
      if(i == text.Length - 1)
      {
        okbotton.SetActive (true);
        Time.timeScale = 0;
      }
    }
  }

	public void pauseGame () {
		pauseMenu.SetActive(true);
    // A timeScale of 0 freezes physics and scaled waits; the static flag separately tells
    // TimeManager to stop counting. resumeGame reverses both.
    Time.timeScale = 0;
    TimeManager.isTimerPaused = true;
    if (Kaizen.Ads)           
    {
      Kaizen.Ads.ShowGamePauseAd();
    }
	}

	public void resumeGame () {
		pauseMenu.SetActive(false);
    Time.timeScale = 1;
    TimeManager.isTimerPaused = false;
  }

	public void restartGame () {
    print (PlayerPositionManager.currentLevel);
    // Reloads through the loading scene without changing currentLevel, so the same level starts
    // again.
    SceneManager.LoadScene("loading");
	}

  public void timesUpNow () {
    timesUp.SetActive(true);
    TimeManager.isTimerPaused = true;
    // Unlike levelFailed, time keeps running here; only the timer flag is paused.
    Time.timeScale = 1;
    if (Kaizen.Ads)           
    {
      Kaizen.Ads.ShowLevelFailedAd();
    }
  }

  public void levelFailed () {
    levelFailedMenu.SetActive(true);
    TimeManager.isTimerPaused = true;
    Time.timeScale = 0;
	  if (Kaizen.Ads)
    {
      Debug.Log ("adayya");
      Kaizen.Ads.ShowLevelFailedAd();
    }
  }
  
  public void levelComplete () {
    // Indices 0 to 18 get the complete menu, reward, unlock and pause. Any higher index only shows
    // the congratulation object and leaves time and the timer running.
    if (PlayerPositionManager.currentLevel <= 18) {
      levelCompleteMenu.SetActive (true);
      // The reward is written before the unlock; both use the same static level index.
      cashEarned (PlayerPositionManager.currentLevel);
      unlockLevels (PlayerPositionManager.currentLevel);
      Time.timeScale = 0;
      TimeManager.isTimerPaused = true;


      if (Kaizen.Ads) {
        Debug.Log ("fgdfsgsdfgdsgssg");
        Kaizen.Ads.ShowLevelCompleteAd ();
      }
    } else {
      congratulation.SetActive (true);
      
    }
  }

  public void playLevelCompleteSounds () {
    // Replaces the background clip on the shared source, so bgMusic stops.
    mAudioSource.clip = levelCompleteSound;
    mAudioSource.Play();
  }

	/// <summary>
	/// Case n copies levelObjectives[n] for n from 0 to 30, so the asset needs at least n+1
	/// entries; any other number changes nothing.
	/// </summary>
	private void objectiveSetter(int number) {
    switch(number) {
		case 0://level1
      objText.text = mGameSim.levelObjectives[0];
			break;
		case 1://level2
      objText.text = mGameSim.levelObjectives[1];
			break;
		case 2://level3
      objText.text = mGameSim.levelObjectives[2];
			break;
		case 3://level4
			objText.text = mGameSim.levelObjectives[3];
			break;
		case 4://level5
			objText.text = mGameSim.levelObjectives[4];
			break;
    case 5:
      objText.text = mGameSim.levelObjectives[5];
      break;
    case 6:
      objText.text = mGameSim.levelObjectives[6];
      break;
    case 7:
      objText.text = mGameSim.levelObjectives[7];
      break;
    case 8:
      objText.text = mGameSim.levelObjectives[8];
      break;
    case 9:
      objText.text = mGameSim.levelObjectives[9];
      break;
    case 10:
      objText.text = mGameSim.levelObjectives[10];
      break;
    case 11:
      objText.text = mGameSim.levelObjectives[11];
      break;
    case 12:
      objText.text = mGameSim.levelObjectives[12];
      break;
    case 13:
      objText.text = mGameSim.levelObjectives[13];
      break;
    case 14:
      objText.text = mGameSim.levelObjectives[14];
      break;
    case 15:
      objText.text = mGameSim.levelObjectives[15];
      break;
    case 16:
      objText.text = mGameSim.levelObjectives[16];
      break;
    case 17:
      objText.text = mGameSim.levelObjectives[17];
      break;
    case 18:
      objText.text = mGameSim.levelObjectives[18];
      break;
    case 19:
      objText.text = mGameSim.levelObjectives[19];
      break;
    case 20:
      objText.text = mGameSim.levelObjectives[20];
      break;
    case 21:
      objText.text = mGameSim.levelObjectives[21];
      break;
    case 22:
      objText.text = mGameSim.levelObjectives[22];
      break;
    case 23:
      objText.text = mGameSim.levelObjectives[23];
      break;
    case 24:
      objText.text = mGameSim.levelObjectives[24];
      break;
    case 25:
      objText.text = mGameSim.levelObjectives[25];
      break;
    case 26:
      objText.text = mGameSim.levelObjectives[26];
      break;
    case 27:
      objText.text = mGameSim.levelObjectives[27];
      break;
    case 28:
      objText.text = mGameSim.levelObjectives[28];
      break;
    case 29:
      objText.text = mGameSim.levelObjectives[29];
      break;
    case 30:
      objText.text = mGameSim.levelObjectives[30];
      break;
    }
  }

  /// <summary>
  /// Completing index n stores 1 under the key for displayed level n+2: index 0 sets levelTwo and
  /// index 9 sets level11. The key strings are stored exactly as written, and indices above 28
  /// write nothing.
  /// </summary>
  private void unlockLevels (int number)
  {
    switch(number) {
    case 0:
      PlayerPrefs.SetInt ("levelTwo", 1);
      break;
    case 1:
      PlayerPrefs.SetInt ("levelThere", 1);
      break;
    case 2:
      PlayerPrefs.SetInt ("levelFour", 1);
      break;
    case 3:
      PlayerPrefs.SetInt ("levelFive", 1);
      break;
    case 4:
      PlayerPrefs.SetInt ("levelSix", 1);
      break;
      
    case 5:
      PlayerPrefs.SetInt ("levelSeven", 1);
      break;
    case 6:
      PlayerPrefs.SetInt ("levelEight", 1);
      break;
    case 7:
      PlayerPrefs.SetInt ("levelNine", 1);
      break;
    case 8:
      PlayerPrefs.SetInt ("levelTen", 1);
      break;

    case 9:
      PlayerPrefs.SetInt ("level11", 1);
      break;

    case 10:
      PlayerPrefs.SetInt ("level12", 1);
      break;

    case 11:
      PlayerPrefs.SetInt ("level13", 1);
      break;

    case 12:
      PlayerPrefs.SetInt ("level14", 1);
      break;

    case 13:
      PlayerPrefs.SetInt ("level15", 1);
      break;

    case 14:
      PlayerPrefs.SetInt ("level16", 1);
      break;

    case 15:
      PlayerPrefs.SetInt ("level17", 1);
      break;

    case 16:
      PlayerPrefs.SetInt ("level18", 1);

      break;

	case 17:
	PlayerPrefs.SetInt ("level19", 1);

      break;
    case 18:
      PlayerPrefs.SetInt ("level20", 1);

      break;
    case 19:
      PlayerPrefs.SetInt ("level21", 1);

      break;
    case 20:
      PlayerPrefs.SetInt ("level22", 1);
        
      break;
    case 21:
      PlayerPrefs.SetInt ("level23", 1);

      break;
    case 22:
      PlayerPrefs.SetInt ("level24", 1);	

      break;
    case 23:
      PlayerPrefs.SetInt ("level25", 1);

      break;
    case 24:
      PlayerPrefs.SetInt ("level26", 1);

      break;
    case 25:
      PlayerPrefs.SetInt ("level27", 1);

      break;
    case 26:
      PlayerPrefs.SetInt ("level28", 1);

      break;
    case 27:
      PlayerPrefs.SetInt ("level29", 1);

      break;
    case 28:
      PlayerPrefs.SetInt ("level30", 1);

      break;
    }
  }
  
  public GameObject okbotton;

  /// <summary>
  /// Stores and shows the current coins plus 1000. With totalcoinsget at 3200, the label reads Cash
  /// Earned 4200 and PLAYER_CASH becomes 4200. Cases 15 and 21 to 29 start from Kaizen.PLAYER_CASH
  /// instead, and numbers outside 0 to 29 change nothing.
  /// </summary>
  private void cashEarned(int number) {
    switch (number) {
    case 0:
      cashEarn.text = "Cash Earned " + (mainLevelFailedScript.totalcoinsget+1000);
        PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;

    case 1:
      cashEarn.text = "Cash Earned " +  (mainLevelFailedScript.totalcoinsget+1000);
           PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;

    case 2:
      cashEarn.text = "Cash Earned " +  (mainLevelFailedScript.totalcoinsget+1000);
           PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;

    case 3:
      cashEarn.text = "Cash Earned " +  (mainLevelFailedScript.totalcoinsget+1000);
          PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;

    case 4:
      cashEarn.text = "Cash Earned " +  (mainLevelFailedScript.totalcoinsget+1000);
          PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;

    case 5:
      cashEarn.text = "Cash Earned " +  (mainLevelFailedScript.totalcoinsget+1000);
          PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;

    case 6:
      cashEarn.text = "Cash Earned " +  (mainLevelFailedScript.totalcoinsget+1000);
          PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;

    case 7:
      cashEarn.text = "Cash Earned " +  (mainLevelFailedScript.totalcoinsget+1000);
          PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;

    case 8:
      cashEarn.text = "Cash Earned " +  (mainLevelFailedScript.totalcoinsget+1000);
          PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;

    case 9:
      cashEarn.text = "Cash Earned " +  (mainLevelFailedScript.totalcoinsget+1000);
          PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;

    case 10:
      cashEarn.text = "Cash Earned " +  (mainLevelFailedScript.totalcoinsget+1000);
          PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;

    case 11:
      cashEarn.text = "Cash Earned " +  (mainLevelFailedScript.totalcoinsget+1000);
          PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;

    case 12:
      cashEarn.text = "Cash Earned " +  (mainLevelFailedScript.totalcoinsget+1000);
          PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;

    case 13:
      cashEarn.text = "Cash Earned " +  (mainLevelFailedScript.totalcoinsget+1000);
          PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;

    case 14:
      cashEarn.text = "Cash Earned " +  (mainLevelFailedScript.totalcoinsget+1000);
          PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;

    case 15:
      cashEarn.text = "Cash Earned " +  (Kaizen.PLAYER_CASH+1000);
      PlayerPrefs.SetInt ("PLAYER_CASH", Kaizen.PLAYER_CASH+1000);
      break;
    case 16:
      cashEarn.text = "Cash Earned " +  (mainLevelFailedScript.totalcoinsget+1000);
           PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;
    case 17:
      cashEarn.text = "Cash Earned "+  (mainLevelFailedScript.totalcoinsget+1000);
       PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;
      
    case 18:
      cashEarn.text = "Cash Earned " +  (mainLevelFailedScript.totalcoinsget+1000);
           PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;

    case 19:
      cashEarn.text = "Cash Earned " +  (mainLevelFailedScript.totalcoinsget+1000);
    PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;

    case 20:
      cashEarn.text = "Cash Earned "+ (mainLevelFailedScript.totalcoinsget+1000);
        PlayerPrefs.SetInt ("PLAYER_CASH", mainLevelFailedScript.totalcoinsget+1000);
      break;
      
    case 21:
      cashEarn.text = "Cash Earned " + (Kaizen.PLAYER_CASH+1000);
      PlayerPrefs.SetInt ("PLAYER_CASH",  Kaizen.PLAYER_CASH+1000);
      break;

    case 22:
      cashEarn.text = "Cash Earned " +  (Kaizen.PLAYER_CASH+1000);
      PlayerPrefs.SetInt ("PLAYER_CASH", Kaizen.PLAYER_CASH+1000);
      break;

    case 23:
      cashEarn.text = "Cash Earned "+  (Kaizen.PLAYER_CASH+1000);
      PlayerPrefs.SetInt ("PLAYER_CASH",  Kaizen.PLAYER_CASH+1000);
      break;

    case 24:
      cashEarn.text = "Cash Earned " +  (Kaizen.PLAYER_CASH+1000);
      PlayerPrefs.SetInt ("PLAYER_CASH", Kaizen.PLAYER_CASH+1000);
      break;

    case 25:
      cashEarn.text = "Cash Earned " + (Kaizen.PLAYER_CASH+1000);
      PlayerPrefs.SetInt ("PLAYER_CASH",  Kaizen.PLAYER_CASH+1000);
      break;

    case 26:
      cashEarn.text = "Cash Earned " +  (Kaizen.PLAYER_CASH+1000);
      PlayerPrefs.SetInt ("PLAYER_CASH",  Kaizen.PLAYER_CASH+1000);
      break;

    case 27:
      cashEarn.text = "Cash Earned " + (Kaizen.PLAYER_CASH+1000);
      PlayerPrefs.SetInt ("PLAYER_CASH",  Kaizen.PLAYER_CASH+1000);
      break;

    case 28:
      cashEarn.text = "Cash Earned " +  (Kaizen.PLAYER_CASH+1000);
      PlayerPrefs.SetInt ("PLAYER_CASH", Kaizen.PLAYER_CASH+1000);
      break;

    case 29:
      cashEarn.text = "Cash Earned " +  (Kaizen.PLAYER_CASH+1000);
      PlayerPrefs.SetInt ("PLAYER_CASH",  Kaizen.PLAYER_CASH+1000);
      break;
    }
  }

  public void nextLevel () {
    // setPlayerCash is called while this scene's TimeManager still exists, before the menu closes
    // and the scene changes.
    mTimeManager.setPlayerCash();
    levelCompleteMenu.SetActive(false);
    Time.timeScale = 1;
    // Writing the unlock key again stores the same value 1 that levelComplete already wrote.
    unlockLevels (PlayerPositionManager.currentLevel);

    // currentLevel is static, so the incremented value survives loading the loading scene.
    PlayerPositionManager.currentLevel++;
      SceneManager.LoadScene("loading");
      return;
  }

	public void backToMain () {
		// LoadScene completes on the next frame, so the ad call below still runs in this scene.
		SceneManager.LoadScene(1);
    if (Kaizen.Ads) 
    {
      Kaizen.Ads.ShowBackToMainAd();
    }

	}
}

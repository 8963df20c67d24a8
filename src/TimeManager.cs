using UnityEngine;

/// <summary>
/// Counts the level's time down from its entry in ZenviNia.levelTimes while the timer is not
/// paused, and calls timesUpNow once when it runs out.
/// </summary>
public class TimeManager : MonoBehaviour {

  public static bool isTimerPaused;
  public GameManager mGameManager;
  public float timeLeft;

  void Start () {
    timeLeft = mGameManager.mGameSim.levelTimes[PlayerPositionManager.currentLevel];
    setPlayerCash ();
  }

  void Update () {
    if (isTimerPaused || timeLeft <= 0)
      return;
    timeLeft -= Time.deltaTime;
    if (timeLeft <= 0) {
      timeLeft = 0;
      mGameManager.timesUpNow ();
    }
  }

  public void AddTime (float seconds) {
    timeLeft += seconds;
  }

  /// <summary>
  /// Loads the saved PLAYER_CASH into mainLevelFailedScript.totalcoinsget.
  /// </summary>
  public void setPlayerCash () {
    mainLevelFailedScript.totalcoinsget = PlayerPrefs.GetInt ("PLAYER_CASH");
  }
}

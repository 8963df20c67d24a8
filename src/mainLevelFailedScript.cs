using UnityEngine;

/// <summary>
/// Holds the coin balance that buying time checks and takes from and that a completed level adds
/// its reward to. TimeManager.setPlayerCash loads it from PLAYER_CASH.
/// </summary>
public class mainLevelFailedScript : MonoBehaviour {

  public static int totalcoinsget;
}

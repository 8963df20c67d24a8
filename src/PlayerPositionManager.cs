using UnityEngine;

/// <summary>
/// Holds the zero-based index of the level being played, which every per-level table reads.
/// </summary>
public class PlayerPositionManager : MonoBehaviour {

  public static int currentLevel;
}

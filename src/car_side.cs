using UnityEngine;

/// <summary>
/// The player's car. A bought life puts it back where it stood when the level started.
/// </summary>
public class car_side : MonoBehaviour {

  public static car_side instance;
  private Vector3 startPosition;
  private Quaternion startRotation;

  void Awake () {
    instance = this;
  }

  void Start () {
    startPosition = transform.localPosition;
    startRotation = transform.rotation;
  }

  public void life_chance () {
    transform.localPosition = startPosition;
    transform.rotation = startRotation;
  }
}

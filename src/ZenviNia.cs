/*
 * Asset of per-level times and objective texts, indexed by level number.
 */
using UnityEngine;

[CreateAssetMenu]
public class ZenviNia : ScriptableObject {

public static ZenviNia instance; 
  
  public int[] levelTimes;

  
  public string[] levelObjectives;
}

using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: loads the level scene, then reads a player's taps from standard input, one a line: a
/// public GameManager method (openThisLink takes its link after a space), "wait SECONDS",
/// "wheel Y" or "drive X Z". Each runs a frame and prints a status line.
/// </summary>
public static class Program {

  public static void Main () {
    CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
    LevelScene.Load ();
    Engine.Frame ();
    Status ();
    string line;
    while ((line = Console.ReadLine ()) != null) {
      string[] words = line.Trim ().Split (' ');
      if (words[0] == "wait" && words.Length == 2) {
        Engine.Wait (float.Parse (words[1]));
      } else if (words[0] == "wheel" && words.Length == 2) {
        LevelScene.current.wheel.transform.localPosition = new Vector3 (0, float.Parse (words[1]), 0);
        Engine.Frame ();
      } else if (words[0] == "drive" && words.Length == 3) {
        Transform car = LevelScene.current.car.transform;
        car.localPosition = new Vector3 (float.Parse (words[1]), car.localPosition.y, float.Parse (words[2]));
        Engine.Frame ();
      } else {
        MethodInfo tap = typeof (GameManager).GetMethod (words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        if (tap == null) {
          Console.WriteLine ("unknown: " + line);
          continue;
        }
        tap.Invoke (LevelScene.current.game, tap.GetParameters ().Length == 0 ? null : new object[] { line.Trim ().Substring (words[0].Length).Trim () });
        Engine.Frame ();
      }
      Status ();
    }
  }

  static void Status () {
    LevelScene level = LevelScene.current;
    GameManager game = level.game;
    Console.WriteLine ("[level {0} | coins {1} | {2} | {3} | time left {4:F2} | timeScale {5} | timer {6} | health {7} | accelerometer {8} | steering wheel {9} | car {10} | part y {11:F2} | spin {12}]",
      game.lavelno.text, game.tCoins.text, game.objText.text, game.cashEarn.text, level.timer.timeLeft, Time.timeScale,
      TimeManager.isTimerPaused ? "paused" : "running", game.Health.fillAmount, RCC_Settings.instance.useAccelerometerForSteering,
      RCC_Settings.instance.useSteeringWheelForSteering, level.car.transform.localPosition, level.part.transform.localPosition.y,
      level.spinner.transform.rotation);
  }
}

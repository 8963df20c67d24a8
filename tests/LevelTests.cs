/*
 * Checks the level scripts through the scene that LevelScene.Load builds, driving them with
 * GameManager's public methods and Engine frames, then reading back object states, statics, saved
 * ints and printed lines. Each test begins from a constructor that captures console output and
 * resets saved values, the level index and the network state. Play then saves the starting cash
 * before loading, so TimeManager.Start picks it up. A frame is 0.02 s scaled by Time.timeScale, so
 * Engine.Wait (1) runs 50 frames and, at timeScale 1, takes one second off the timer.
 */
using System;
using System.IO;
using MagicArsenal;
using UnityEngine;
using Xunit;

// The engine's statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test plays the level scene that the start loads, in a new game at the first level.
/// </summary>
public class LevelTests {

  /// <summary>
  /// Gathers everything Debug.Log prints, which is how sounds, ads, saves and scene loads are
  /// observed.
  /// </summary>
  readonly StringWriter said = new StringWriter ();
  LevelScene level;
  GameManager game;

  /// <summary>
  /// Statics outlive a test, so each run sets saved values, level index and network back to a new
  /// game; timeScale and the pause flag are left for the level start in Play to reset.
  /// </summary>
  public LevelTests () {
    Console.SetOut (said);
    PlayerPrefs.DeleteAll ();
    PlayerPositionManager.currentLevel = 0;
    Application.internetReachability = NetworkReachability.NotReachable;
  }

  /// <summary>
  /// Cash is saved before Load because TimeManager.Start copies PLAYER_CASH into
  /// mainLevelFailedScript.totalcoinsget on the first frame; that frame also runs one Update,
  /// taking 0.02 s off the timer.
  /// </summary>
  void Play (int cash = 0) {
    PlayerPrefs.SetInt ("PLAYER_CASH", cash);
    LevelScene.Load ();
    NextFrame ();
  }

  // The next frame also loads the scene that the last frame asked for.
  void NextFrame () {
    // A frame that loads a scene replaces LevelScene.current and all its objects, so level and
    // game are read again afterwards.
    Engine.Frame ();
    level = LevelScene.current;
    game = level.game;
  }

  /// <summary>
  /// Split into whole lines so Assert.Contains on the array matches a full printed line, not a
  /// fragment.
  /// </summary>
  string[] Said () {
    return said.ToString ().Split (Environment.NewLine);
  }

  [Fact]
  public void StartPlaysTheFirstLevelAndTheNextFromTypedTaps () {
    // Each tap runs one frame; nextLevel queues the "loading" scene, which the frame run right
    // after it rebuilds, and "fly" names no GameManager method.
    Console.SetIn (new StringReader ("Enginstart\nwait 3\nlevelComplete\nnextLevel\nfly\n"));
    Program.Main ();
    string run = said.ToString ();
    // After Enginstart the timer has had two frames, 0.04 s under the first level's time, and the
    // cash label is still empty.
    Assert.Contains ("[level 1 | coins 0 | " + LevelScene.current.game.mGameSim.levelObjectives[0] + " |  | time left 56.96", run);
    Assert.Contains ("Cash Earned 1000 |", run);
    Assert.Contains ("Saved levelTwo = 1", Said ());
    // The frame after nextLevel rebuilds the scene, then Start and one Update leave level 2's
    // timer 0.02 s under its full time, with the 1000-coin reward in the balance.
    Assert.Contains ("[level 2 | coins 1000 | " + LevelScene.current.game.mGameSim.levelObjectives[1] + " |  | time left 69.98", run);
    Assert.Contains ("unknown: fly", Said ());
  }

  [Fact]
  public void LevelStartsWithItsObjectiveLabelMusicAndSavedCoins () {
    // As a menu of the last scene may have left them.
    Time.timeScale = 0;
    // Play must undo both, because a new level starts with timeScale 1 and the timer running.
    TimeManager.isTimerPaused = true;
    Play (700);
    Assert.Equal (game.mGameSim.levelObjectives[0], game.objText.text);
    Assert.Equal ("1", game.lavelno.text);
    Assert.Equal ("700", game.tCoins.text);
    Assert.Contains ("Sound: bgMusic", Said ());
    Assert.False (game.pauseMenu.activeSelf);
    Assert.Equal (1, Time.timeScale);
    Assert.False (TimeManager.isTimerPaused);
  }

  [Fact]
  public void EnginstartShowsTheControlsAndPlaysTheEngine () {
    Play ();
    game.Enginstart ();
    Assert.True (game.AllCanvasOFF.activeSelf);
    Assert.False (game.start.activeSelf);
    Assert.Contains ("Sound: EnginStart", Said ());
  }

  [Fact]
  public void MaincameraSwitchesToTheOrbitCameraAndBack () {
    Play ();
    game.maincamera ();
    Assert.True (game.OrbitCam.activeSelf);
    Assert.False (game.mainCam.activeSelf);
    game.maincamera ();
    Assert.True (game.mainCam.activeSelf);
    Assert.False (game.OrbitCam.activeSelf);
  }

  [Fact]
  public void OpenThisLinkOpensTheLink () {
    Play ();
    game.openThisLink ("https://example.com/more-games");
    Assert.Contains ("Link opened: https://example.com/more-games", Said ());
  }

  [Fact]
  public void RewardedVideoIsAskedForOnlyWithANetwork () {
    Play ();
    game.showRewaredVideoCoins ();
    Assert.Contains ("no net", Said ());
    Assert.DoesNotContain ("Ad requested: rewarded video", Said ());
    Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    game.showRewaredVideoCoins ();
    Assert.Contains ("Ad requested: rewarded video", Said ());
  }

  [Fact]
  public void LeavingTheLevelLoadsTheMenuScenes () {
    Play ();
    game.back_to_levelselect ();
    game.back_to_levelselect_tricky ();
    game.backToMain ();
    Assert.Contains ("Scene loaded: levelSelection", Said ());
    Assert.Contains ("Scene loaded: levelSelectionTricky", Said ());
    Assert.Contains ("Scene loaded: build index 1", Said ());
    Assert.Contains ("Ad requested: back to main", Said ());
  }

  [Fact]
  public void ButtonAnimationTurnsTheArrowAndPlaysEachWayInTurn () {
    Play ();
    Transform arrow = game.animated_button.transform.GetChild (2);
    game.button_animation ();
    // A z component near 1 is a half turn about z.
    Assert.Equal (1, arrow.rotation.z, 3);
    Assert.Contains ("Animation: arow farword", Said ());
    game.button_animation ();
    // w near 1 again means the arrow is back at its starting rotation.
    Assert.Equal (1, arrow.rotation.w, 3);
    Assert.Contains ("Animation: goback", Said ());
  }

  [Fact]
  public void TimeUpOpensTheBuyTimePanelOnceAndTimeGivenBuysFifteenSeconds () {
    Play (1500);
    // One second short of the level's time nothing opens; two more seconds cross zero.
    Engine.Wait (game.mGameSim.levelTimes[0] - 1);
    Assert.False (game.timesUp.activeSelf);
    Engine.Wait (2);
    Assert.True (game.timesUp.activeSelf);
    Assert.True (TimeManager.isTimerPaused);
    // Exactly one such line: TimeManager clamps timeLeft to 0 and skips later Updates, so
    // timesUpNow runs once although frames keep running.
    Assert.Single (Said (), "Ad requested: level failed");
    game.time_given ();
    // 1500 less the 1000 that extra time costs.
    Assert.Equal (500, PlayerPrefs.GetInt ("PLAYER_CASH"));
    Assert.False (game.timeWithCoins.activeSelf);
    // The clamped 0 plus the 15 bought seconds; five more seconds, 250 frames, leave 10.
    Assert.Equal (15, level.timer.timeLeft, 2);
    Engine.Wait (5);
    Assert.Equal (10, level.timer.timeLeft, 1);
  }

  [Fact]
  public void TimeGivenWithoutTheCashOpensNoCashAndChargesNothing () {
    Play (500);
    game.timesUpNow ();
    // 500 is under the price, so the panel stays open, the timer stays paused and nothing is
    // saved.
    game.time_given ();
    Assert.True (game.nocash.activeSelf);
    Assert.True (game.timesUp.activeSelf);
    Assert.True (TimeManager.isTimerPaused);
    Assert.Equal (500, PlayerPrefs.GetInt ("PLAYER_CASH"));
    game.OK_time ();
    Assert.False (game.nocash.activeSelf);
  }

  [Fact]
  public void LifeGiveBuysALifeAndBringsTheCarBack () {
    Play (1500);
    // Moves and turns the car away from the pose car_side.Start recorded.
    level.car.transform.localPosition = new Vector3 (12, 0, 30);
    level.car.transform.rotation = Quaternion.Euler (0, 90, 0);
    // The car's crash, as the car's own scripts leave it.
    game.lifePanel.SetActive (true);
    game.Health.fillAmount = 0;
    Time.timeScale = 0;
    TimeManager.isTimerPaused = true;
    game.life_give ();
    Assert.Equal (500, PlayerPrefs.GetInt ("PLAYER_CASH"));
    Assert.False (game.lifePanel.activeSelf);
    // Back at the pose LevelScene gave the car, with the 90° turn undone.
    Assert.Equal ("(0.00, 0.50, 0.00)", level.car.transform.localPosition.ToString ());
    Assert.Equal (1, level.car.transform.rotation.w, 3);
    // The bought life refills health to 0.3, not to full.
    Assert.Equal (0.3f, game.Health.fillAmount);
    Assert.Equal (1, Time.timeScale);
    Assert.False (TimeManager.isTimerPaused);
  }

  [Fact]
  public void LifeGiveWithoutTheCashOpensNoCashAndLeavesTheCar () {
    // One coin short of the 1000 that a life costs.
    Play (999);
    level.car.transform.localPosition = new Vector3 (12, 0, 30);
    game.life_give ();
    Assert.True (game.nocash.activeSelf);
    Assert.Equal (999, PlayerPrefs.GetInt ("PLAYER_CASH"));
    Assert.Equal (12, level.car.transform.localPosition.x);
  }

  [Fact]
  public void SteeringModesSetTheFlagsAndTheirButtons () {
    Play ();
    RCC_Settings settings = RCC_Settings.instance;
    // Each mode sets both RCC flags and switches its own buttons; arroww turns the steering wheel
    // off and shows the staring button.
    game.accelerometerOn ();
    Assert.True (settings.useAccelerometerForSteering);
    Assert.False (settings.useSteeringWheelForSteering);
    Assert.True (game.arrow.activeSelf);
    Assert.True (game.handbreak1.activeSelf);
    Assert.False (game.handbreak.activeSelf);
    game.steeringOn ();
    Assert.False (settings.useAccelerometerForSteering);
    Assert.True (settings.useSteeringWheelForSteering);
    Assert.True (game.title.activeSelf);
    Assert.False (game.arrow.activeSelf);
    game.arroww ();
    Assert.False (settings.useSteeringWheelForSteering);
    Assert.True (game.staring.activeSelf);
    Assert.False (game.title.activeSelf);
    Assert.True (game.handbreak.activeSelf);
    game.accelerometerOn ();
    game.both_off ();
    Assert.False (settings.useAccelerometerForSteering);
    Assert.False (settings.useSteeringWheelForSteering);
  }

  [Fact]
  public void ButtonSoundPlaysTheClick () {
    Play ();
    game.button_sound ();
    Assert.Contains ("Sound: clicksound", Said ());
  }

  [Fact]
  public void ReadForGameClosesTheObjectiveAndRunsTheGame () {
    Play ();
    game.objectiveMenu.SetActive (true);
    Time.timeScale = 0;
    TimeManager.isTimerPaused = true;
    game.readForGame ();
    Assert.False (game.objectiveMenu.activeSelf);
    Assert.Equal (1, Time.timeScale);
    Assert.False (TimeManager.isTimerPaused);
  }

  [Fact]
  public void PauseStopsTheTimerUntilResumed () {
    Play ();
    game.pauseGame ();
    float left = level.timer.timeLeft;
    // timeScale 0 makes deltaTime 0, and the pause flag also stops Update, so 50 frames leave
    // timeLeft unchanged.
    Engine.Wait (1);
    Assert.True (game.pauseMenu.activeSelf);
    Assert.Equal (left, level.timer.timeLeft);
    Assert.Equal (0, Time.timeScale);
    Assert.Contains ("Ad requested: game pause", Said ());
    game.resumeGame ();
    Engine.Wait (1);
    Assert.False (game.pauseMenu.activeSelf);
    Assert.Equal (1, Time.timeScale);
    // After resuming, 50 frames at 0.02 s take one second off.
    Assert.Equal (left - 1, level.timer.timeLeft, 2);
  }

  [Fact]
  public void RestartLoadsTheSameLevelAgain () {
    Play ();
    // Five seconds pass, then restart queues the reload that NextFrame runs; the new timer is one
    // frame into the full time, within the 0.1 s tolerance.
    Engine.Wait (5);
    game.restartGame ();
    NextFrame ();
    Assert.Equal ("1", game.lavelno.text);
    Assert.Equal (game.mGameSim.levelTimes[0], level.timer.timeLeft, 1);
  }

  [Fact]
  public void LevelFailedFreezesTheGame () {
    Play ();
    game.levelFailed ();
    Assert.True (game.levelFailedMenu.activeSelf);
    Assert.Equal (0, Time.timeScale);
    Assert.True (TimeManager.isTimerPaused);
    Assert.Contains ("Ad requested: level failed", Said ());
  }

  [Fact]
  public void LevelCompletePaysAndUnlocksAndNextLevelStartsWithTheReward () {
    Play (2000);
    game.levelComplete ();
    Assert.True (game.levelCompleteMenu.activeSelf);
    // The 2000 saved plus the 1000 reward for the first level.
    Assert.Equal ("Cash Earned 3000", game.cashEarn.text);
    Assert.Equal (1, PlayerPrefs.GetInt ("levelTwo"));
    Assert.Equal (0, Time.timeScale);
    Assert.Contains ("Ad requested: level complete", Said ());
    game.nextLevel ();
    NextFrame ();
    Assert.Equal ("2", game.lavelno.text);
    Assert.Equal (game.mGameSim.levelObjectives[1], game.objText.text);
    Assert.Equal (game.mGameSim.levelTimes[1], level.timer.timeLeft, 1);
    // The next level's TimeManager.Start reloads the balance from PLAYER_CASH, so this only holds
    // if the reward was saved.
    Assert.Equal (3000, mainLevelFailedScript.totalcoinsget);
  }

  [Fact]
  public void TwoLevelsFromTheStartPayForTimeOnTheThird () {
    Play ();
    for (int i = 0; i < 2; i++) {
      game.levelComplete ();
      game.nextLevel ();
      NextFrame ();
    }
    Assert.Equal ("3", game.lavelno.text);
    // From zero cash, 1000 for each of the first two levels, which is enough for one 1000-coin
    // time purchase on the third.
    Assert.Equal (2000, mainLevelFailedScript.totalcoinsget);
    game.timesUpNow ();
    game.time_given ();
    Assert.Equal (1000, PlayerPrefs.GetInt ("PLAYER_CASH"));
    Assert.False (game.timesUp.activeSelf);
  }

  [Fact]
  public void PastTheNineteenthLevelCompleteOnlyCongratulatesAndNextLevelUnlocks () {
    // Index 19 is the twentieth level; there, completion shows only the congratulation panel and
    // pays nothing.
    PlayerPositionManager.currentLevel = 19;
    Play (2000);
    game.levelComplete ();
    Assert.True (game.congratulation.activeSelf);
    Assert.False (game.levelCompleteMenu.activeSelf);
    Assert.Equal (2000, PlayerPrefs.GetInt ("PLAYER_CASH"));
    game.nextLevel ();
    // nextLevel still unlocks level21 and moves the index on to 20.
    Assert.Equal (1, PlayerPrefs.GetInt ("level21"));
    Assert.Equal (20, PlayerPositionManager.currentLevel);
  }

  [Fact]
  public void PlayLevelCompleteSoundsPlaysTheJingle () {
    Play ();
    game.playLevelCompleteSounds ();
    Assert.Contains ("Sound: levelCompleteSound", Said ());
  }

  [Fact]
  public void SuspensionPartKeepsOverItsWheel () {
    Play ();
    level.wheel.transform.localPosition = new Vector3 (0, -0.1f, 0);
    Engine.Frame ();
    // One frame is enough for the part to follow the wheel's new height.
    Assert.Equal (0.22f, level.part.transform.localPosition.y, 4);
  }

  // A quarter turn about y, after a quarter turn about z: about the object's own y the turn ends
  // elsewhere than about the world's.
  [Theory]
  [InlineData (MagicRotation.spaceEnum.Local, -0.5f)]
  [InlineData (MagicRotation.spaceEnum.World, 0.5f)]
  public void RotationSpinsAboutItsOwnOrTheWorldAxis (MagicRotation.spaceEnum space, float x) {
    Play ();
    level.spinner.GetComponent<MagicRotation> ().rotateSpace = space;
    level.spinner.transform.rotation = Quaternion.Euler (0, 0, 90);
    // 50 frames of 1.8° each add a 90° turn about y to the starting quarter turn about z.
    Engine.Wait (1);
    Quaternion turned = level.spinner.transform.rotation;
    // The start is q = (0, 0, 0.71, 0.71) and the y quarter turn is r = (0, 0.71, 0, 0.71). Local
    // computes q * r, whose x is -0.71 * 0.71 = -0.5, while World computes r * q, whose x is +0.5;
    // y, z and w are 0.5 both ways.
    Assert.Equal (x, turned.x, 2);
    Assert.Equal (0.5f, turned.y, 2);
    Assert.Equal (0.5f, turned.z, 2);
    Assert.Equal (0.5f, turned.w, 2);
  }
}

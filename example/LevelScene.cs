/*
 * Rebuilds the whole level on every call and leaves the new instance in current, which the start
 * and the tests read after each reload. Load only wires objects together and runs Awake. Start and
 * Update wait for the next Engine.Frame, so TimeManager reads its level time and the car records
 * its start pose there. The ZenviNia table holds every level, and
 * PlayerPositionManager.currentLevel, a static that survives the rebuild, picks the entry that
 * applies.
 */
using System;
using System.IO;
using System.Text.Json;
using MagicArsenal;
using SGS;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loads the level scene as the engine would: creates the objects and components that the scripts'
/// fields name, fills the ZenviNia asset from ZenviNia.json and runs Awake. The scene "loading"
/// builds the level again for PlayerPositionManager.currentLevel.
/// </summary>
public class LevelScene {

  /// <summary>
  /// Replaced on every Load, so a reference taken before a scene reload points at objects no longer
  /// in Engine.scene.
  /// </summary>
  public static LevelScene current;
  public GameManager game;
  public TimeManager timer;
  public GameObject car, wheel, part, spinner;

  public static LevelScene Load () {
    // Clearing first drops the last level's objects, so their scripts get no more Awake, Start or
    // Update calls.
    Engine.scene.Clear ();
    // Engine.Frame hands a queued scene name here at the start of a frame; only "loading"
    // rebuilds, and any other name is ignored.
    Engine.sceneLoader = name => { if (name == "loading") Load (); };
    LevelScene level = current = new LevelScene ();
    GameManager game = level.game = new GameObject ("GameManager").AddComponent<GameManager> ();
    string levels = File.ReadAllText (Path.Combine (AppContext.BaseDirectory, "ZenviNia.json"));
    // IncludeFields lets public fields, not only properties, be filled from the JSON; a missing
    // file throws from ReadAllText.
    game.mGameSim = JsonSerializer.Deserialize<ZenviNia> (levels, new JsonSerializerOptions { IncludeFields = true });

    game.start = new GameObject ("start");
    game.AllCanvasOFF = new GameObject ("AllCanvasOFF");
    game.canvasss = new GameObject ("canvasss");
    game.EnginStart = new GameObject ("EnginStart").AddComponent<AudioSource> ();
    game.buttonSound = new GameObject ("buttonSound").AddComponent<AudioSource> ();
    game.mAudioSource = new GameObject ("mAudioSource").AddComponent<AudioSource> ();
    game.bgMusic = new AudioClip { name = "bgMusic" };
    game.clicksound = new AudioClip { name = "clicksound" };
    game.levelCompleteSound = new AudioClip { name = "levelCompleteSound" };
    game.skyboxChange = new Material[] { new Material { name = "skybox" } };

    // The timer needs mGameManager, and through it mGameSim, set before its Start runs on the
    // first frame.
    game.mTimeManager = level.timer = new GameObject ("TimeManager").AddComponent<TimeManager> ();
    level.timer.mGameManager = game;
    game.mPlayerPosManager = new GameObject ("PlayerPositionManager").AddComponent<PlayerPositionManager> ();

    game.pauseMenu = new GameObject ("pauseMenu");
    game.levelFailedMenu = new GameObject ("levelFailedMenu");
    game.levelCompleteMenu = new GameObject ("levelCompleteMenu");
    game.objectiveMenu = new GameObject ("objectiveMenu");
    // One panel tells the time is up and sells more time: time_given closes it, and without the
    // cash it stays up for another try.
    game.timesUp = game.timeWithCoins = new GameObject ("timesUp");
    // These start inactive, so the first time one is shown it prints a "shown" line.
    game.nocash = Hidden ("nocash");
    game.lifePanel = Hidden ("lifePanel");
    game.congratulation = Hidden ("congratulation");
    game.okbotton = Hidden ("okbotton");

    game.cashEarn = new GameObject ("cashEarn").AddComponent<Text> ();
    game.objText = new GameObject ("objText").AddComponent<Text> ();
    game.lavelno = new GameObject ("lavelno").AddComponent<Text> ();
    game.tCoins = new GameObject ("tCoins").AddComponent<Text> ();
    game.Health = new GameObject ("Health").AddComponent<Image> ();

    game.mainCam = new GameObject ("mainCam");
    game.OrbitCam = Hidden ("OrbitCam");
    game.animated_button = new GameObject ("animated_button");
    game.animated_button.AddComponent<Animator> ();
    // Three children, so GetChild (2) finds the third arrow.
    for (int i = 0; i < 3; i++)
      new GameObject ("arrow " + i).transform.SetParent (game.animated_button.transform);
    game.staring = new GameObject ("staring");
    game.title = new GameObject ("title");
    game.arrow = new GameObject ("arrow");
    game.handbreak = new GameObject ("handbreak");
    game.handbreak1 = new GameObject ("handbreak1");
    game.break_position = new GameObject ("break_position").transform;

    level.car = new GameObject ("car");
    // car_side.Start records this pose, and life_chance puts the car back at (0, 0.5, 0).
    level.car.transform.localPosition = new Vector3 (0, 0.5f, 0);
    level.car.AddComponent<car_side> ();
    new GameObject ("ads").AddComponent<KaizenAds> ();
    level.wheel = new GameObject ("wheel");
    level.part = new GameObject ("suspension part");
    level.part.AddComponent<GameSimeSuspension> ().wheel = level.wheel;
    level.spinner = new GameObject ("spinner");
    // 90 degrees per second about y, so one second of frames at timeScale 1 is a quarter turn.
    level.spinner.AddComponent<MagicRotation> ().rotateVector = new Vector3 (0, 90, 0);

    // Runs only after every field is set, so car_side and KaizenAds can register their instances;
    // only behaviours on active objects get the call.
    Engine.Awake ();
    return level;
  }

  /// <summary>
  /// SetActive (false) prints "name hidden" because every new object starts active.
  /// </summary>
  static GameObject Hidden (string name) {
    GameObject panel = new GameObject (name);
    panel.SetActive (false);
    return panel;
  }
}

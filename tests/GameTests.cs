/*
 * Drives the whole game through the same text commands a player session uses, one xUnit test per
 * behaviour: title and menus, level map locks, driving controls, win and fail dialogs, timers,
 * traffic, jet, rocket, health bar and score. Console output is captured so that sounds, ad
 * requests, URL opens and level loads printed by the game can be checked by substring or by
 * counting occurrences. Screen reads the recorded controls from Host.Drawn, and Part fetches a
 * component by object name. Parallel runs are turned off because Console.Out, Host.Drawn, the
 * pending click and the other stub state are process-wide statics shared by every test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as play/ does and gives it play/'s commands.
/// </summary>
public class GameTests : IDisposable
{
	/// <summary>
	/// Collects everything printed during one test; the tests count occurrences in it, such as ten
	/// "sound missile" entries.
	/// </summary>
	readonly StringWriter log = new StringWriter();

	/// <summary>
	/// The console writer in place before this test, put back by Dispose so nothing later writes
	/// into this test's discarded log.
	/// </summary>
	readonly TextWriter console = Console.Out;

	/// <summary>
	/// xUnit builds a fresh instance per test, so each test gets its own log and a newly started
	/// game.
	/// </summary>
	public GameTests()
	{
		// Redirected before the game starts so that output from startup onward lands in the log.
		Console.SetOut(log);
		Scenes.Start();
	}

	public void Dispose() { Console.SetOut(console); }

	/// <summary>
	/// Commands run strictly in order, so a click or touch must come before the frames that are
	/// meant to react to it.
	/// </summary>
	static void Play(params string[] commands)
	{
		foreach (string command in commands)
			Program.Run(command);
	}

	static string Screen { get { return string.Join("\n", Host.Drawn); } }

	static T Part<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	/// <summary>
	/// 560 frames get past the title and loading bar, which show a full bar at 550; the click hits
	/// the start button and two frames draw the level map.
	/// </summary>
	static void ToMap() { Play("frames 560", "click 625 115", "frames 2"); }

	/// <summary>
	/// Same path as ToMap, then a click at 190 195 on the map is taken to load level one, as the
	/// later tests assume.
	/// </summary>
	static void ToLevel1() { Play("frames 560", "click 625 115", "frames 1", "click 190 195", "frames 2"); }

	[Fact]
	public void TitleAndLoadingBarThenMainMenu()
	{
		Play("frames 550");
		Assert.Contains("DrawTexture (10, 0, 300, 150) title", Screen);
		Assert.Contains("progress full", Screen);
		Play("frames 10");
		Assert.Contains("MainMenu/start_n", Screen);
		Assert.Contains("ad: banner asked for", log.ToString());
		Assert.True(Part<AudioSource>("menu").isPlaying);
		// 625 255 stops the menu music; 625 185 then logs an OpenURL while the music button stays
		// drawn as off.
		Play("click 625 255", "frames 1");
		Assert.False(Part<AudioSource>("menu").isPlaying);
		Play("click 625 185", "frames 1");
		Assert.Contains("OpenURL", log.ToString());
		Assert.Contains("MainMenu/music_off", Screen);
	}

	[Fact]
	public void EscapeAsksToQuit()
	{
		Play("frames 560", "key escape", "frames 1");
		Assert.Contains("dialog_frame", Screen);
		// The left dialog button quits, and the right one dismisses the dialog back to the main
		// menu.
		Play("click 280 330", "frames 1");
		Assert.Contains("Quit", log.ToString());
		Play("click 550 330", "frames 2");
		Assert.Contains("MainMenu/start_n", Screen);
	}

	[Fact]
	public void HelpScreenAndBack()
	{
		Play("frames 560", "click 90 430", "frames 2");
		Assert.Contains(" Help", Screen);
		Play("click 765 40", "frames 2");
		Assert.Contains("MainMenu/menu_Help_N", Screen);
	}

	[Fact]
	public void LevelMapLocksFromPrefsAndPlayLoadsTheSelectedLevel()
	{
		ToMap();
		// With no saved progress four levels show a lock; setting LockedLevel2 to 2 and reopening
		// the map leaves three.
		Assert.Equal(4, Host.Drawn.Count(line => line.EndsWith("LevelsMenu/lock")));
		Play("click 400 195", "frames 1", "click 705 430", "frames 2");
		Assert.Contains("locked preview", Screen);
		Assert.Equal(0, Application.loadedLevel);
		Play("click 100 425", "frames 2");
		Assert.Contains("MainMenu/start_n", Screen);
		PlayerPrefs.SetInt("LockedLevel2", 2);
		Play("click 625 115", "frames 2");
		Assert.Equal(3, Host.Drawn.Count(line => line.EndsWith("LevelsMenu/lock")));
		Play("click 705 430", "frames 1");
		Assert.Equal("level2", Application.loadedLevelName);
	}

	[Fact]
	public void DrivingByTouchButtonsSpaceBrakeAndTilt()
	{
		ToLevel1();
		// Worked numbers: a touch at 750 100 gives motorTorque 2.5, and tilt 0.5 gives a steer
		// angle of 5.
		Play("touch 1 750 100", "tilt 0.5", "frames 2");
		Assert.Equal(2.5f, Part<WheelCollider>("FrontLeftWheel").motorTorque);
		Assert.Equal(5f, Part<WheelCollider>("FrontRightWheel").steerAngle);
		// Touching 650 40 brakes at 60 and lights the left indicator; after release the right one
		// is off, and holding space lights it.
		Play("lift 1", "touch 2 650 40", "frames 3");
		Assert.Equal(0f, Part<WheelCollider>("FrontLeftWheel").motorTorque);
		Assert.True(Part<Renderer>("leftendicater").enabled);
		Assert.Equal(60f, Part<WheelCollider>("BackRightWheel").brakeTorque);
		Play("lift 2", "frames 3");
		Assert.False(Part<Renderer>("rightendicater").enabled);
		Play("hold space", "frames 1");
		Assert.True(Part<Renderer>("rightendicater").enabled);
		Play("release space", "frames 1");
		Assert.False(Part<Renderer>("rightendicater").enabled);
		// Engine pitch follows rpm, so rpm 4 gives a pitch of 1.2.
		Play("rpm 4", "frames 1");
		Assert.Equal(1.2f, Part<AudioSource>("truck").pitch, 3);
	}

	[Fact]
	public void GearShiftsUpAndDownWithRpm()
	{
		ToLevel1();
		dumperscript truck = Part<dumperscript>("truck");
		// rpm 20 shifts up to gear 3, and rpm 4 brings it back down to gear 1.
		Play("rpm 20", "frames 1");
		Assert.Equal(3, truck.CurrentGear);
		Play("rpm 4", "frames 1");
		Assert.Equal(1, truck.CurrentGear);
	}

	[Fact]
	public void FingerTrackingGearToggleAndReleases()
	{
		ToLevel1();
		// A tap at 720 240 toggles reverse, so the forward button then gives -2.5 torque.
		Play("touch 3 720 240", "frames 2", "lift 3", "touch 1 750 100", "frames 2");
		Assert.Contains("reverse", Screen);
		Assert.Equal(-2.5f, Part<WheelCollider>("FrontLeftWheel").motorTorque);
		// Moving finger 1 within the button keeps it pressed; lifting it clears the flag and
		// resets simplevaue to 0.
		Play("touch 1 760 110", "frames 1");
		Assert.True(dumperscript.ForwardButtonPressed);
		Play("lift 1", "frames 2");
		Assert.False(dumperscript.ForwardButtonPressed);
		Assert.Equal(0f, dumperscript.simplevaue);
		// Toggling the gear back and pressing forward sets simplevaue to 1.
		Play("touch 3 720 240", "frames 1", "touch 1 750 100", "frames 2");
		Assert.True(dumperscript.ForwardButtonPressed);
		Assert.Equal(1f, dumperscript.simplevaue);
		Play("lift 1", "lift 3", "frames 2");
	}

	[Fact]
	public void ParkingAtRestWinsSavesAndUnlocksTheNextLevel()
	{
		ToLevel1();
		// Standing in the parking area wins only at rest: at speed 5 nothing happens, at 0 the
		// level-complete frame appears.
		Play("velocity truck 0 0 5", "stay truck parkingarea", "frames 2");
		Assert.DoesNotContain("level-cmplted-frame", Screen);
		Play("velocity truck 0 0 0", "stay truck parkingarea", "frames 2");
		Assert.Contains("level-cmplted-frame", Screen);
		Assert.Equal(2, PlayerPrefs.GetInt("LockedLevel2"));
		Assert.True(Host.Prefs.ContainsKey("level1"));
		Play("click 400 155", "frames 1");
		Assert.Equal("level2", Application.loadedLevelName);
		// Two escapes go through pause back to the menu; the map then shows the unlock that the
		// win saved.
		Play("key escape", "frames 1", "key escape", "frames 10", "click 625 115", "frames 2");
		Assert.Equal(3, Host.Drawn.Count(line => line.EndsWith("LevelsMenu/lock")));
	}

	[Fact]
	public void SceneSixShowsGameCompleteAndSavesNothing()
	{
		ToLevel1();
		// Loads the final scene directly; finishing it shows the game-complete text and writes no
		// progress prefs.
		Application.LoadLevel(6);
		Play("frames 1", "stay truck parkingarea", "frames 2");
		Assert.Contains("\"You Have Successfully Complete the Game\"", Screen);
		Assert.False(Host.Prefs.ContainsKey("LockedLevel7"));
		Assert.False(Host.Prefs.ContainsKey("level6"));
	}

	[Fact]
	public void CrashIntoTrafficShowsCrashDialogAndRestarts()
	{
		ToLevel1();
		Play("collide truck aicar1", "frames 2");
		Assert.Contains("failed-frame", Screen);
		Play("click 400 185", "frames 2");
		Assert.DoesNotContain("failed-frame", Screen);
		// Level one is loaded twice: once on entry and once by the crash dialog's restart.
		Assert.Equal(2, log.ToString().Split("LoadLevel level1").Length - 1);
	}

	[Fact]
	public void TimerRunsOutToTimeOverAndACrashStillShowsItsDialog()
	{
		ToLevel1();
		Play("frames 50");
		// The countdown starts at 02:39 (159 seconds), and 7900 further frames run it out.
		Assert.Contains("\"Time : 02:38\"", Screen);
		Play("frames 7900");
		Assert.Contains("Time Over", Screen);
		Play("collide truck aicar1", "frames 2");
		Assert.Contains("failed-frame", Screen);
		// A crash after time over replaces the Time Over dialog with the crash dialog.
		Assert.DoesNotContain("Time Over", Screen);
	}

	[Fact]
	public void PauseResumeAndEscapeToMenu()
	{
		ToLevel1();
		// The pause button freezes time at scale 0; 400 155 resumes it, and the clock still reads
		// 02:39.
		Play("click 40 40", "frames 1");
		Assert.Contains("pause-menu-frame", Screen);
		Assert.Equal(0f, Time.timeScale);
		Play("click 400 155", "frames 2");
		Assert.DoesNotContain("pause-menu-frame", Screen);
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains("\"Time : 02:39\"", Screen);
		Play("key escape", "frames 1");
		Assert.Contains("pause-menu-frame", Screen);
		Play("key escape", "frames 1");
		// Escape from the pause menu loads the menu scene "manue".
		Assert.Equal("manue", Application.loadedLevelName);
	}

	[Fact]
	public void CameraButtonCyclesTheViews()
	{
		ToLevel1();
		Vector3 start = GameObject.Find("Camera").transform.position;
		Play("click 760 40", "frames 1");
		Assert.NotEqual(start, GameObject.Find("Camera").transform.position);
		Assert.True(dumperscript.CameraViewChanged);
		// Four presses cycle through every view and return to the start, clearing the flag.
		Play("click 760 40", "frames 1", "click 760 40", "frames 1", "click 760 40", "frames 1");
		Assert.False(dumperscript.CameraViewChanged);
	}

	[Fact]
	public void TrafficCarsDriveWaitFarAheadAndJumpAheadWhenPassed()
	{
		ToLevel1();
		Transform first = GameObject.Find("aicar1").transform, second = GameObject.Find("aicar2").transform;
		Play("frames 10");
		Assert.Equal(10f, first.position.x, 1);
		Assert.True(first.position.z > 55);
		// A car placed far ahead at z 400 waits there; once it falls 50 behind a truck at z 100 it
		// jumps to 100 ahead of the other car.
		Play("move aicar1 10 0 400", "frames 1");
		Assert.Equal(400f, first.position.z);
		Play("move aicar1 10 0 50", "move truck 0 0 100", "frames 1");
		Assert.Equal(second.position.z + 100, first.position.z, 0);
	}

	[Fact]
	public void JetDropsTenBombsPlaysItsSoundAndIsRemoved()
	{
		ToLevel1();
		AudioSource engine = Part<AudioSource>("jet");
		Play("frames 300");
		Assert.Equal(10, log.ToString().Split("sound missile").Length - 1);
		// The engine source is kept from before the jet object is removed, so it can still be
		// read.
		Assert.True(engine.isPlaying);
		Assert.Null(GameObject.Find("jet"));
	}

	[Fact]
	public void RocketHomesOnThePlayerExplodesAndExpires()
	{
		ToLevel1();
		Play("frames 100");
		Transform rocket = GameObject.Find("rocket(Clone)").transform;
		float nearest = float.MaxValue;
		for (int i = 0; i < 50; i++)
		{
			Play("frames 1");
			nearest = Math.Min(nearest, Vector3.Distance(rocket.position, new Vector3(0, 2, 0)));
		}
		Assert.True(nearest < 3);
		GameObject truck = GameObject.Find("truck");
		// Calls the rocket's collision handler directly with the truck and two empty contact
		// points.
		rocket.GetComponent<RocketPrefab_Script>().OnCollisionEnter(new Collision { gameObject = truck, collider = truck.collider, contacts = new ContactPoint[2] });
		Play("frames 1");
		Assert.Equal(1, log.ToString().Split("sound explosion").Length - 1);
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
		Assert.True(Part<Rigidbody>("truck").velocity.magnitude > 0);
		Play("frames 100");
		Assert.Null(GameObject.Find("rocket(Clone)"));
	}

	[Fact]
	public void HealthBarCountsDown()
	{
		ToLevel1();
		Play("frames 110");
		// 110 frames bring the health counter down to 97.
		Assert.Equal(97, Part<Health_Bar>("healthbar").myHealthCounter);
		Assert.Contains("health0", Screen);
	}

	[Fact]
	public void HealthBarTexturesByThreshold()
	{
		ToLevel1();
		Health_Bar bar = Part<Health_Bar>("healthbar");
		// 45 and 150 both draw health5; -3 draws health9 and the counter is not left negative.
		bar.myHealthCounter = 45;
		Play("frames 2");
		Assert.Contains("health5", Screen);
		bar.myHealthCounter = 150;
		Play("frames 2");
		Assert.Contains("health5", Screen);
		bar.myHealthCounter = -3;
		Play("frames 2");
		Assert.Contains("health9", Screen);
		Assert.True(bar.myHealthCounter >= 0);
	}

	[Fact]
	public void ScoreTimerShowsWholeSeconds()
	{
		ToLevel1();
		Play("frames 50");
		Assert.Equal(((int)Time.time).ToString(), Part<Text>("scoretext").text);
	}

	[Fact]
	public void WalkerMovesByItsWalkSpeeds()
	{
		ToLevel1();
		float z = GameObject.Find("walker").transform.position.z;
		Play("frames 50");
		// Over 50 frames the walker advances 1.5 along z.
		Assert.Equal(z + 1.5f, GameObject.Find("walker").transform.position.z, 2);
	}

	[Fact]
	public void FormatTimeGivesMinutesAndSeconds()
	{
		// Minutes are not wrapped into hours, so 600 seconds reads 10:00.
		Assert.Equal("02:39", TimerFormat.FormatTime(159));
		Assert.Equal("00:05", TimerFormat.FormatTime(5));
		Assert.Equal("10:00", TimerFormat.FormatTime(600));
	}
}

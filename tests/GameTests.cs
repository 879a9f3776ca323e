// Each test plays a part of the game, or a rule that those parts rest on, through the example's scenes and the
// stand-in's frames: typed lines in, what the scripts did out. Each test keeps its progress in a file of its own.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test starts on the menu with an empty progress file. It drives the game with the same
/// typed lines the host reads, and between lines it checks the scene, the shown GUI text, the log
/// and the saved progress. The tests share the engine's static objects, input and PlayerPrefs, so
/// they run one at a time, and the constructor resets that state first. A level test calls
/// Engine.Load directly, which skips the menu and runs no frame until its first Play line. A tap on
/// the menu's objects casts a ray straight ahead from the active camera, moved a world unit per
/// pixel from the screen's centre.
/// </summary>
public class GameTests {
	/// <summary>
	/// Gas and Brake only put a finger down (fingers 1 and 2), so that pedal stays held across
	/// later lines until an up line lifts it; the other three press and lift within one line. A GUI
	/// button counts a touch that ends inside it, with y turned to count from the top, so Pause at
	/// y 440 lands 40 from the top.
	/// </summary>
	const string CloseAd = "tap 750 50", Gas = "down 1 780 50", Brake = "down 2 580 50", Gear = "tap 750 300", Pause = "tap 40 440";
	// the buttons of the boxes that pause or end a level, from the top
	const string First = "tap 400 360", Second = "tap 400 240", Third = "tap 400 120";

	/// <summary>
	/// Path.GetTempFileName makes a new empty file, and setting FilePath drops the cached values,
	/// so progress starts empty and nothing one test saves reaches another; Program.Start then
	/// loads the menu and runs its first frame.
	/// </summary>
	public GameTests() {
		PlayerPrefs.FilePath = Path.GetTempFileName();
		Program.Start();
	}

	/// <summary>
	/// Stops the test at the first line that Program.Play can't read, with that line as the
	/// message; every line it reads has already run its frames.
	/// </summary>
	static void Play(params string[] lines) {
		foreach (string line in lines) {
			Assert.True(Program.Play(line), line);
		}
	}

	/// <summary>
	/// GameObject.Find skips inactive objects, so an inactive or absent name throws here.
	/// </summary>
	static Transform Find(string name) => GameObject.Find(name).transform;

	static float Pitch() => ((AudioSource)GameObject.Find("otobus").GetComponent(typeof(AudioSource))).pitch;

	/// <summary>
	/// Euler angles read back within 0..360; this turns 359 into -1, so a small tilt to either side
	/// fits one range.
	/// </summary>
	static float Signed(float angle) => angle > 180 ? angle - 360 : angle;

	/// <summary>
	/// The first centre tap meets object 41, straight ahead of kamera1 at z 80. Back on the level
	/// page leaves the game running, and tap 700 90, cast from kamera2 at x 1000, starts its ray at
	/// (1300, -150) and meets 43. Show and Find see only the active camera.
	/// </summary>
	[Fact]
	public void MenuPagesSwitchAndBackQuitsOnlyFromTheMainPage() {
		Play(CloseAd, "tap 400 240", "back");
		Assert.Contains("seen by kamera2", Program.Show());
		Assert.Null(GameObject.Find("kamera1"));
		Assert.False(Engine.quit);
		Play("tap 700 90");
		Assert.Contains("seen by kamera1", Program.Show());
		Assert.Null(GameObject.Find("kamera2"));
		Play("back");
		Assert.True(Engine.quit);
	}

	/// <summary>
	/// Each tap lies 300 or 250 pixels left or right and 150 below or above the centre, so the rays
	/// meet 42, 44, 45 and 46 in turn; Skip(1) drops the "loaded Menu" entry that Program.Start
	/// logged.
	/// </summary>
	[Fact]
	public void StoreLinksOpenTheirPages() {
		Play(CloseAd);
		Play("tap 100 90", "tap 650 90", "tap 100 390", "tap 650 390");
		string[] pages = { "busparking", "drivingsimulator", "parkingsimulator", "drivingsimulator" };
		Assert.Equal(pages.Select(id => "opened market://details?id=com.example." + id), Engine.log.Skip(1));
	}

	/// <summary>
	/// With the banner up, a tap at 710 240 is expected to open nothing, and a centre tap to open
	/// the banner's page and close the banner, leaving the main page in view rather than switching
	/// pages as the same tap does in the menu test.
	/// </summary>
	[Fact]
	public void AdBannerOpensItsPageOrClosesWithItsButton() {
		Play("tap 710 240");
		Assert.Contains("[reklam] [carpi]", Program.Show());
		Play(CloseAd);
		Assert.DoesNotContain("reklam", Program.Show());
		Assert.Equal(new[] { "loaded Menu" }, Engine.log);
		Program.Start();
		Play("tap 400 240");
		Assert.DoesNotContain("reklam", Program.Show());
		Assert.Contains("seen by kamera1", Program.Show());
		Assert.Equal(new[] { "loaded Menu", "opened market://details?id=com.example.speedtrafficracer" }, Engine.log);
	}

	/// <summary>
	/// On the level page the second centre tap meets k2 before 2: both lie on kamera2's ray, and
	/// Raycast keeps the nearer surface, 60 - 50 = 10 against 80 - 50 = 30. Tap 200 240 moves the
	/// ray to x 800, onto 1.
	/// </summary>
	[Fact]
	public void LockedLevelLoadsNothingAndAnOpenOneLoads() {
		Play(CloseAd, "tap 400 240", "tap 400 240");
		Assert.Equal("Menu", Application.loadedLevelName);
		Play("tap 200 240");
		Assert.Equal("1", Application.loadedLevelName);
	}

	/// <summary>
	/// A wait line runs Math.Round(seconds / frameTime) frames in all, so wait 5 holds the gas for
	/// 150 frames after the down line's own frame.
	/// </summary>
	[Fact]
	public void GasBrakeCoastingAndGearDriveTheBus() {
		Engine.Load("1");
		Transform bus = Find("otobus");
		Play(Gas, "wait 5");
		Assert.InRange(bus.position.z, 30, 40);
		Assert.Equal(0.32f, Pitch(), 3);
		Assert.NotEqual(0, Find("sagarkateker").localEulerAngles.x);
		Play("up 1", Brake, "wait 2");
		float z = bus.position.z;
		Play("wait 1");
		// Exact float equality: a stopped bus must not creep at all in the 30 frames of wait 1.
		Assert.Equal(z, bus.position.z);
		Assert.Equal(0.2f, Pitch(), 3);
		// fingers slid off the brake and the gas before they are lifted: the bus coasts, not brakes, to a stop
		Play("move 2 580 200", "up 2", Gas, "wait 1", "move 1 780 200", "up 1", "wait 0.6");
		Assert.Equal(0.213f, Pitch(), 3);
		Play("wait 2");
		z = bus.position.z;
		Play("wait 1");
		Assert.Equal(z, bus.position.z);
		Play(Gear, Gas, "wait 1");
		Assert.Contains("[vites2]", Program.Show());
		Assert.True(bus.position.z < z);
	}

	/// <summary>
	/// Each down or move line runs one frame, so the wheel sees the finger go down and then two
	/// separate moves. After the lift the wheels are expected back near straight, even after a
	/// wider drag with the gas lifted.
	/// </summary>
	[Fact]
	public void SteeringTurnsTheWheelsAndTheMovingBusThenReturns() {
		Engine.Load("1");
		Play(Gas, "wait 1", "down 2 60 180", "move 2 61 180", "move 2 110 180");
		Assert.Contains("[direksiyon turned 36.75]", Program.Show());
		Play("wait 2");
		Assert.Equal(3.675f, Find("lastik1").localEulerAngles.y, 3);
		Assert.Equal(3.675f, Find("lastik3").localEulerAngles.y, 3);
		Assert.True(Find("otobus").eulerAngles.y > 1);
		Assert.True(Find("otobus").position.x > 0);
		Play("up 2", "wait 1");
		Assert.InRange(Find("lastik1").localEulerAngles.y, 0, 0.3f);
		Play("up 1", "down 2 60 180", "move 2 61 180", "move 2 110 180", "move 2 300 180", "up 2", "wait 1");
		Assert.InRange(Find("lastik1").localEulerAngles.y, 0, 0.3f);
	}

	/// <summary>
	/// Finger 1 goes down off every button and is dragged 100 pixels right and 200 down; dragging
	/// it back up to 460 should bring the pitch to 0, read through Signed since it may land just
	/// under 360.
	/// </summary>
	[Fact]
	public void DraggingTheFreeScreenTurnsTheCameraWithinItsPitch() {
		Engine.Load("1");
		Play("down 1 400 300", "move 1 500 100");
		Assert.Equal(62.5f, Find("kamerakuresi").localEulerAngles.y, 2);
		Assert.Equal(60, Find("sphere").eulerAngles.x, 2);
		Play("move 1 500 460");
		Assert.Equal(0, Signed(Find("sphere").eulerAngles.x), 2);
	}

	/// <summary>
	/// Level 2 gives 30 seconds; the space after each count keeps 29 from matching the start of a
	/// longer number.
	/// </summary>
	[Fact]
	public void CountdownEndsInTimeIsOverWithRestartAndMainMenu() {
		Engine.Load("2");
		Play("wait 1");
		Assert.Contains("countdown 29 ", Program.Show());
		Play("wait 29");
		Assert.Contains("Time is Over", Program.Show());
		Play(First);
		Assert.Contains("countdown 30 ", Program.Show());
		Play("wait 30", Second);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	/// <summary>
	/// Two seconds of waiting while paused must leave Show's whole line unchanged, including the
	/// bus's pose, the countdown and the pitch. The pause box's buttons, from the top, resume,
	/// restart and go to the menu.
	/// </summary>
	[Fact]
	public void PauseFreezesTheLevelUntilResumedAndOffersRestartAndMainMenu() {
		Engine.Load("1");
		Play(Gas, "wait 2", Pause);
		string paused = Program.Show();
		Assert.Contains("Resume Game", paused);
		Play("wait 2");
		Assert.Equal(paused, Program.Show());
		Play(First, "wait 1");
		Assert.NotEqual(paused, Program.Show());
		Assert.DoesNotContain("Resume Game", Program.Show());
		Play(Pause, Second);
		Assert.Contains("countdown 60 ", Program.Show());
		Play(Pause, Third);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	/// <summary>
	/// Gear first, so the gas backs the bus toward the obstacle at z -10. The rear wheels sit 3
	/// behind the centre with a radius of 0.5, so they overlap the obstacle's radius of 2 once the
	/// bus passes z -4.5. Restart puts the bus back at the origin.
	/// </summary>
	[Fact]
	public void DrivingIntoTheObstacleCrashesWithRestartAndMainMenu() {
		Engine.Load("1");
		Play(Gear, Gas, "wait 4");
		Assert.Contains("CRASHED", Program.Show());
		Play(First);
		Assert.Contains("countdown 60 | bus at (0.0, 0.0, 0.0)", Program.Show());
		Play(Gear, Gas, "wait 4", Second);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	/// <summary>
	/// Level 1's sensors sit 3 to either side of z 60, where the wheels stand when the bus is at
	/// 60; each wheel overlaps its sensor while the bus is within 1 of that (0.5 + 0.5). In the
	/// completed box, from the top, First goes to the next level, Second restarts and Third goes to
	/// the menu.
	/// </summary>
	[Fact]
	public void ParkingInTheBayCompletesUnlocksTheNextLevelAndOffersNextRestartAndMainMenu() {
		Engine.Load("1");
		Play(Gas, "wait 10");
		Assert.Contains("COMPLETED IN 6 SECONDS", Program.Show());
		Assert.Equal(2, PlayerPrefs.GetInt("kacacik"));
		Play(Second);
		Assert.Contains("countdown 60 | bus at (0.0, 0.0, 0.0)", Program.Show());
		Play(Gas, "wait 10", Third);
		Assert.Equal("Menu", Application.loadedLevelName);
		Engine.Load("1");
		Play(Gas, "wait 10", First);
		Assert.Equal("2", Application.loadedLevelName);
	}

	/// <summary>
	/// Setting FilePath back to the same file only drops the cache, so level 2 can open only if
	/// completing level 1 wrote the file; the second centre tap then meets k2, as in the
	/// locked-level test.
	/// </summary>
	[Fact]
	public void UnlockedLevelsStayOpenAfterARestart() {
		string saved = PlayerPrefs.FilePath;
		Engine.Load("1");
		Play(Gas, "wait 10");
		PlayerPrefs.FilePath = saved;
		Program.Start();
		Play(CloseAd, "tap 400 240", "tap 400 240");
		Assert.Equal("2", Application.loadedLevelName);
	}

	/// <summary>
	/// Level 2 puts the barrier at x 0 across the bus's path, 15 ahead, with a delay of 50, while
	/// level 1 sets it at x -10 with none. RotateAround keeps the arm 3 from the hinge, the
	/// distance they start at.
	/// </summary>
	[Fact]
	public void BarrierSwingsUpAndDownAroundItsHingeAfterItsDelayAndCrashesTheBus() {
		Engine.Load("2");
		Transform arm = Find("arm");
		Play("wait 4.5");
		Assert.Equal(0, arm.localEulerAngles.z);
		Play("wait 9.5");
		Assert.InRange(arm.localEulerAngles.z, 88, 91);
		Assert.Equal(3, System.Numerics.Vector3.Distance(arm.position, Find("hinge").position), 3);
		Play("wait 9");
		Assert.InRange(Signed(arm.localEulerAngles.z), -1, 3);
		Play("wait 3");
		Assert.InRange(arm.localEulerAngles.z, 25, 35);
		Engine.Load("2");
		Play(Gas, "wait 4");
		Assert.Contains("CRASHED", Program.Show());
	}

	/// <summary>
	/// Wait 0 runs a single frame: the loop's bound rounds to 0, leaving only Play's closing frame.
	/// </summary>
	[Fact]
	public void BarrierWithNoDelayStartsAtOnce() {
		Engine.Load("1");
		Play("wait 0");
		Assert.True(Find("arm").localEulerAngles.z > 0);
	}

	/// <summary>
	/// The sensor is moved onto a rear wheel for one frame, then away while the bus is set at the
	/// bay. Engine.Contacts sends its OnTriggerExit before the other three sensors' OnTriggerEnter,
	/// so the level must not complete on three sensors.
	/// </summary>
	[Fact]
	public void SensorThatLeavesTakesItsTouchBack() {
		foreach (string sensor in new[] { "park1", "park2", "park3", "park4" }) {
			Engine.Load("1");
			Find(sensor).position = Find("sagarkateker").position;
			Play("wait 0");
			Find(sensor).position = new Vector3(0, 0, -100);
			Find("otobus").position = new Vector3(0, 0, 60);
			Play("wait 0");
			Assert.DoesNotContain("COMPLETED", Program.Show());
		}
	}

	/// <summary>
	/// The starting progress is set by hand before the level: completing level 1 should raise a
	/// count of 1 to 2 but leave a count of 3 as it is.
	/// </summary>
	[Fact]
	public void ProgressMovesOnOnlyFromTheNewestOpenLevel() {
		PlayerPrefs.SetInt("kacacik", 3);
		Engine.Load("1");
		Play(Gas, "wait 10");
		Assert.Equal(3, PlayerPrefs.GetInt("kacacik"));
		PlayerPrefs.SetInt("kacacik", 1);
		Engine.Load("1");
		Play(Gas, "wait 10");
		Assert.Equal(2, PlayerPrefs.GetInt("kacacik"));
	}

	/// <summary>
	/// Every point lies 118 to 119 pixels from (120, 120), so finger 2 circles one way past a full
	/// turn and then back the other way; the wheel is expected to stop at 360 and at -360.
	/// </summary>
	[Fact]
	public void SteeringWheelStopsAtAFullTurnEitherWay() {
		Engine.Load("1");
		Play("down 2 1 121", "move 2 2 122", "move 2 119 239", "move 2 121 239", "move 2 239 121", "move 2 239 119", "move 2 121 1");
		Assert.Contains("[direksiyon turned 360]", Program.Show());
		Play("up 2", "wait 3", "down 2 119 239", "move 2 118 238", "move 2 1 121", "move 2 1 119", "move 2 119 1", "move 2 121 1", "move 2 239 119");
		Assert.Contains("[direksiyon turned -360]", Program.Show());
	}
}

/*
 * Plays the game through Host.Start and Host.Run and checks the engine's state directly: scene
 * name, PlayerPrefs, object activity, canvas flags, positions, clock text and printed lines. Play
 * resets the engine and PlayerPrefs through Host.Start. Each Play or More points Console output at
 * a fresh writer, so printed covers only the latest batch of commands. A win is read as the
 * TryAgain scene with winorretry 1 and levelNumb at the next level, and a loss as TryAgain with
 * winorretry 0.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of the game, then the rules the jobs rest on; each plays the game through
// the example host's scenes and commands.
public class JobTests
{
	StringWriter output = new StringWriter();

	// What the host printed since the last Play or More began.
	string printed { get { return output.ToString(); } }

	// Starts the game afresh, as the example host does, and plays the commands.
	void Play(params string[] commands)
	{
		// A static field keeps its value across test instances, so it is set back before each
		// game.
		EndingScreen.openLevelList = false;
		// Start runs before More swaps the writer, so what the start screen's first frame prints
		// is not in printed.
		Host.Start();
		More(commands);
	}

	void More(params string[] commands)
	{
		output = new StringWriter();
		Console.SetOut(output);
		foreach (string command in commands)
			Host.Run(command);
	}

	/// <summary>
	/// Obj finds the first object of that name, active or not. On, At, Heading, Shows and Playing
	/// throw when no object has the name, which fails the test.
	/// </summary>
	static GameObject Obj(string name) { return Engine.objects.FirstOrDefault(o => o.name == name); }
	static bool Shown(string name) { return Obj(name) != null && Obj(name).activeInHierarchy; }
	static bool On(string canvas) { return Obj(canvas).GetComponent<Canvas>().enabled; }
	static string At(string name) { return Obj(name).transform.position.ToString(); }
	static float Heading(string name) { return Obj(name).transform.rotation.eulerAngles.y; }
	static string Shows(string name) { return Obj(name).GetComponent<Text>().text; }
	static bool Playing(string name) { return Obj(name).GetComponent<AudioSource>().isPlaying; }
	static int Pref(string key) { return PlayerPrefs.GetInt(key); }
	/// <summary>
	/// Trim also drops the carriage return that WriteLine leaves before each newline on Windows.
	/// </summary>
	static int Count(string text, string line) { return text.Split('\n').Count(l => l.Trim() == line); }

	static void Won(int nextLevel)
	{
		Assert.Equal("TryAgain", Engine.scene);
		Assert.Equal(nextLevel, Pref("levelNumb"));
		Assert.Equal(1, Pref("winorretry"));
	}

	static void Lost()
	{
		Assert.Equal("TryAgain", Engine.scene);
		Assert.Equal(0, Pref("winorretry"));
	}

	[Fact]
	public void LevelOneIsWonByLoadingTheJeepThenTheCougar()
	{
		// The contacts name the collider children of the vehicle clones, since a clone renames
		// only its root.
		Play("click play", "click levels 1", "enter LandRover_1 Trailer", "enter body_1 Trailer");
		Won(2);
		Assert.True(Shown("imageComplete"));
		Assert.True(Shown("nextBtn"));
		Assert.False(Shown("tryBtn"));
	}

	[Fact]
	public void MenuSwitchesCanvasesSoundAndQuits()
	{
		Play();
		Assert.True(On("StartCanvas"));
		Assert.False(On("LoadingCanvas"));
		More("click play");
		Assert.True(On("LevelCanvas"));
		Assert.False(On("StartCanvas"));
		// SoundOnOff goes to 1 after one soud click and back to 0 after a second one.
		More("click backBtn", "click soud");
		Assert.True(On("StartCanvas"));
		Assert.Equal(1, Pref("SoundOnOff"));
		Assert.True(Shown("soundoff"));
		Assert.False(Shown("soundon"));
		More("click soud", "key escape");
		Assert.Equal(0, Pref("SoundOnOff"));
		Assert.True(On("QuitCanvas"));
		More("click NoBtn", "click MoreGames", "click Rate", "click ParkingPlay");
		Assert.False(On("QuitCanvas"));
		// Counts only what the NoBtn, MoreGames, Rate and ParkingPlay batch printed.
		Assert.Equal(3, printed.Split('\n').Count(l => l.StartsWith("OpenURL https://play.google.com/store/apps/")));
		More("click YesBtn");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LevelListUnlocksTheLevelsReachedAndLoadsTheChosenOne()
	{
		Play("click play", "click levels 1", "enter LandRover_1 Trailer", "enter body_1 Trailer", "click NextLevel");
		Assert.Equal(2, Pref("lockNumb"));
		Assert.True(Obj("btn2").GetComponent<Button>().interactable);
		Assert.False(Shown("loc2"));
		Assert.False(Obj("btn3").GetComponent<Button>().interactable);
		Assert.True(Shown("loc3"));
		// Held before the load, because opening Game drops the start screen's objects and Obj
		// could no longer find it; the reference still shows the flag set by the click.
		Canvas loading = Obj("loadingScreen").GetComponent<Canvas>();
		More("click levels 2");
		Assert.True(loading.enabled);
		Assert.Equal("Game", Engine.scene);
		Assert.Equal(2, Pref("levelNumb"));
		Assert.Contains("StartApp showAd", printed);
		Assert.Contains("AdMob showBannerRelative 300x250 TOP_CENTER", printed);
	}

	[Fact]
	public void LockNumbNeverDrops()
	{
		Play("click play", "click levels 1", "enter LandRover_1 Trailer", "enter body_1 Trailer", "click NextLevel", "click levels 1", "click MainMenu");
		Assert.Equal("StartScreen", Engine.scene);
		Assert.Equal(2, Pref("lockNumb"));
		Assert.True(Obj("btn2").GetComponent<Button>().interactable);
	}

	[Fact]
	public void TruckLevelMovesTheTruckIntoPlaceWithItsLoad()
	{
		// No play click is needed: click ignores canvases, so levels answers while LevelCanvas is
		// off.
		Play("click levels 15");
		Assert.Equal("(-51.90, 0.03, -54.50)", At("simple"));
		Assert.True(Shown("SimpleBuffalo") && Shown("SimpleJeep") && Shown("locker2a"));
		Assert.False(Shown("SimpleCougar") || Shown("SimpleCougar2") || Shown("locker1") || Shown("locker2b"));
		Assert.True(Shown("CrashImage") && Shown("CrashText"));
		Assert.Equal("02:00", Shows("timing"));
	}

	[Fact]
	public void TrailerLevelPlacesTheTrailerAndVehicles()
	{
		Play("click levels 3");
		Assert.Equal("(-51.90, 0.03, -54.50)", At("movelessTrailer(Clone)"));
		Assert.Equal("(-47.41, 1.92, -55.09)", At("movelessjeep(Clone)"));
		Assert.Equal("(-41.27, 1.81, -55.88)", At("cougar(Clone)"));
		Assert.False(Shown("simple") || Shown("CrashImage"));
	}

	[Theory]
	[InlineData(10, "FirstTen", "SecondTen")]
	[InlineData(11, "SecondTen", "FirstTen")]
	public void LevelsUpToTenUseTheFirstEnvironment(int level, string shown, string hidden)
	{
		Play("click levels " + level);
		Assert.True(Shown(shown));
		Assert.False(Shown(hidden));
	}

	[Fact]
	public void CountdownShowsTheClockAndLosesWithOneSecondLeft()
	{
		Play("click levels 1");
		Assert.Equal("02:00", Shows("timing"));
		// The click's frame ran in the old scene and Game's first frame took no time, so 0.3 s
		// have passed here. After the next wait, 118.5 s have passed; after 0.6 more, at 119.1 s,
		// the level is lost.
		More("wait 0.3");
		Assert.Equal("01:59", Shows("timing"));
		More("wait 118.2");
		Assert.Equal("Game", Engine.scene);
		Assert.Equal("00:01", Shows("timing"));
		More("wait 0.6");
		Lost();
		Assert.Contains("AdMob showNativeBannerRelative 280x250 BOTTOM_LEFT", printed);
	}

	[Theory]
	[InlineData(1, "yesSir")]
	[InlineData(2, "OneTwo")]
	[InlineData(3, "LeftRight")]
	[InlineData(20, "yesSir")]
	[InlineData(15, "OneTwo")]
	[InlineData(16, "LeftRight")]
	public void VoiceCuePlaysBetween108And102SecondsLeft(int level, string cue)
	{
		// 11.5 s passed leaves 108.5 s with no cue yet; one more second leaves 107.5 s, when
		// exactly one of the three cues plays.
		Play("click levels " + level, "wait 11.5");
		Assert.False(Playing("yesSir") || Playing("OneTwo") || Playing("LeftRight"));
		More("wait 1");
		Assert.True(Playing(cue));
		Assert.Equal(1, new[] { "yesSir", "OneTwo", "LeftRight" }.Count(Playing));
	}

	[Fact]
	public void NoVoiceCueWithSoundOff()
	{
		// The first soud click turns sound off before the level loads.
		Play("click soud", "click levels 1", "wait 15");
		Assert.False(Playing("yesSir"));
	}

	[Fact]
	public void ArrowsMarkTheLevelsRoute()
	{
		Play("click levels 1");
		GameObject[] arrows = Engine.objects.Where(o => o.name == "arrow(Clone)").ToArray();
		Assert.Equal(5, arrows.Length);
		Assert.Equal("(-62.00, 0.10, 198.00)", arrows[0].transform.position.ToString());
		Assert.Equal(90, arrows[0].transform.rotation.eulerAngles.y);
		Assert.Equal("(-24.00, 0.10, 163.00)", arrows[4].transform.position.ToString());
		Assert.Equal(150, arrows[4].transform.rotation.eulerAngles.y);
	}

	[Theory]
	[InlineData(4, 223.6)]
	[InlineData(12, 218.3)]
	public void PointerTurnsTowardTheLevelsGoal(int level, double heading)
	{
		Play("click levels " + level);
		// Equal to one decimal place, as xUnit rounds both values to the given precision.
		Assert.Equal(heading, Heading("pointer"), 1);
	}

	[Theory]
	[InlineData(4, "LandRover_1", "movelessjeep(Clone)", "(-47.45, 1.88, -55.57)")]
	[InlineData(7, "body_1", "movelessCougar(Clone)", "(73.68, 2.19, 178.10)")]
	public void TrailerTakesTheFirstVehicleAndTheBuffaloWins(int level, string first, string moveless, string onTrailer)
	{
		Play("click levels " + level, "enter " + first + " Trailer");
		// The vehicle's collider child is gone from the scene once the vehicle is on the trailer.
		Assert.Null(Obj(first));
		Assert.Equal(onTrailer, At(moveless));
		Assert.True(Shown("mrap_buffalo_veh_1"));
		More("enter mrap_buffalo_veh_1 Trailer");
		Won(level + 1);
	}

	[Fact]
	public void UnloadZoneParksTheCougarAndTheJeepWins()
	{
		Play("click levels 13", "enter body_1 Level3");
		Assert.Null(Obj("movelessjeep(Clone)"));
		Assert.Null(Obj("body_1"));
		// The parked cougar stands at the Level3 goal's x and z, and the jeep clone appears where
		// the loaded jeep sits in the trailer level.
		Assert.Equal("(-95.39, 0.03, -114.00)", At("movelessCougar(Clone)"));
		Assert.Equal("(-47.41, 1.92, -55.09)", At("jeep(Clone)"));
		More("enter LandRover_1 Level3");
		Won(14);
	}

	[Theory]
	[InlineData(12, "Level2")]
	[InlineData(5, "Level5")]
	[InlineData(18, "Level8")]
	[InlineData(10, "Level10")]
	public void TruckInItsCampWinsTwoSecondsLater(int level, string camp)
	{
		// The contact's own frame plus two waited frames make 1.5 s with no win; two more frames,
		// 2.5 s after the contact, and the level is won.
		Play("click levels " + level, "enter simple " + camp, "wait 1");
		Assert.Equal("Game", Engine.scene);
		More("wait 1");
		Won(level + 1);
	}

	[Fact]
	public void LevelTwentyReturnsToTheStartScreen()
	{
		// Captured before the win, so the test can check that the old music object is gone and a
		// single new one remains.
		Play("click levels 20");
		GameObject music = Obj("music");
		More("enter simple Level10", "wait 2");
		Assert.Equal("StartScreen", Engine.scene);
		Assert.Equal(20, Pref("levelNumb"));
		Assert.DoesNotContain(music, Engine.objects);
		Assert.Single(Engine.objects, o => o.name == "music");
	}

	[Theory]
	[InlineData("click levels 2", "enter wall Level2")]
	[InlineData("click levels 8", "enter simple Level5")]
	[InlineData("click levels 2", "enter simple Level8")]
	[InlineData("click levels 5", "enter simple Level10")]
	[InlineData("click levels 1", "enter LandRover_1 Level3")]
	[InlineData("click levels 6", "enter mrap_buffalo_veh_1 Trailer")]
	public void ZonesIgnoreOtherLevelsAndTags(string choose, string enter)
	{
		// Each contact is for the wrong level or comes from the wrong object, so after three
		// seconds the level is unchanged and still running.
		Play(choose);
		int level = Pref("levelNumb");
		More(enter, "wait 3");
		Assert.Equal("Game", Engine.scene);
		Assert.Equal(level, Pref("levelNumb"));
	}

	[Fact]
	public void CrashMeterLosesOnTheFifthHitAndIgnoresNever()
	{
		// Four Untagged hits show 80%, with the Never hit between them not counting; the fifth
		// Untagged hit loses.
		Play("click levels 8", "crash Untagged", "crash Untagged", "crash Untagged", "crash Never", "crash Untagged");
		Assert.Equal("80%", Shows("CrashText"));
		Assert.Equal("Game", Engine.scene);
		More("crash Untagged");
		Lost();
	}

	[Fact]
	public void OnedestroyLosesAtOnce()
	{
		Play("click levels 2", "crash onedestroy");
		Lost();
	}

	[Fact]
	public void PauseFreezesTheLevelWithOneAdAttempt()
	{
		Play("click levels 1");
		// With timeScale 0, deltaTime is 0: FixedUpdate and Rigidbody motion are skipped,
		// Engine.time stands still and no Invoke falls due. wait counts host seconds, so wait 200
		// still ends after 400 frames.
		More("click pause", "wait 200");
		Assert.Equal(0, Time.timeScale);
		Assert.True(On("pauseCanvas"));
		Assert.False(On("RCCCanvas"));
		Assert.Equal("02:00", Shows("timing"));
		Assert.Equal("Game", Engine.scene);
		// One ad attempt for the first pause; the second pause and the resumes in the later batch
		// show none.
		Assert.Equal(1, Count(printed, "StartApp showAd"));
		More("key escape", "click NoBtn", "wait 200");
		Assert.True(On("pauseCanvas"));
		Assert.False(On("QuitCanvas"));
		Assert.Equal("02:00", Shows("timing"));
		More("click Resume", "click pause", "click Resume", "click CityCAr");
		Assert.Equal(1, Time.timeScale);
		Assert.True(On("RCCCanvas"));
		Assert.Equal(0, Count(printed, "StartApp showAd"));
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.taxi.driving", printed);
	}

	[Theory]
	[InlineData("click NoBtn", "Game")]
	[InlineData("click YesBtn", "StartScreen")]
	[InlineData("click MainMenu", "StartScreen")]
	[InlineData("click Restart", "Game")]
	public void EveryWayOutOfThePauseSetsTimeBack(string command, string scene)
	{
		// Ten seconds of play, then Escape opens the quit canvas and stops time. Each way out must
		// set timeScale back to 1 and keep levelNumb at 4.
		Play("click levels 4", "wait 10", "key escape");
		Assert.Equal(0, Time.timeScale);
		Assert.True(On("QuitCanvas"));
		More(command);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(scene, Engine.scene);
		Assert.Equal(4, Pref("levelNumb"));
		// Restart builds Game anew, so the clock starts over at 02:00.
		if (command == "click Restart")
			Assert.Equal("02:00", Shows("timing"));
		if (command == "click NoBtn")
			Assert.False(On("QuitCanvas"));
	}

	[Fact]
	public void FailedResultOffersTryAgainOnTheSameLevel()
	{
		Play("click levels 5");
		// A single onedestroy hit fails the level, and this batch holds exactly one ad attempt.
		More("crash onedestroy");
		Assert.True(Shown("imageFailed") && Shown("tryBtn"));
		Assert.False(Shown("imageComplete") || Shown("nextBtn"));
		Assert.Equal(1, Count(printed, "StartApp showAd"));
		More("click BusSimu", "click FireFighter", "click TryAgain");
		Assert.Equal(2, printed.Split('\n').Count(l => l.StartsWith("OpenURL https://play.google.com/store/apps/details?id=")));
		Assert.Equal("Game", Engine.scene);
		// Trying again rebuilds level 5 with the truck back at its start.
		Assert.Equal("(-51.90, 0.03, -54.50)", At("simple"));
	}

	[Theory]
	[InlineData("click NextLevel", "LevelCanvas")]
	[InlineData("click MainMenu", "StartCanvas")]
	[InlineData("key escape", "StartCanvas")]
	public void ResultScreenReturnsToTheStartScreen(string command, string canvas)
	{
		Play("click levels 1", "enter LandRover_1 Trailer", "enter body_1 Trailer", command);
		Assert.Equal("StartScreen", Engine.scene);
		Assert.True(On(canvas));
	}

	[Fact]
	public void OtherResultValueLeavesTheResultScreenAsItIs()
	{
		Play();
		PlayerPrefs.SetInt("winorretry", 2);
		// More with no commands only gives printed a fresh writer. The result screen is then
		// opened directly, without a click, and Open builds TryAgain and runs its first frame.
		More();
		Engine.Open("TryAgain");
		Assert.True(Shown("tryBtn") && Shown("nextBtn") && Shown("imageFailed") && Shown("imageComplete"));
		Assert.DoesNotContain("StartApp", printed);
	}

	[Fact]
	public void MusicFollowsTheSoundSwitchAndSurvivesSceneLoads()
	{
		Play();
		GameObject music = Obj("music");
		Assert.True(Playing("music"));
		More("click soud");
		Assert.False(Playing("music"));
		More("click soud", "click levels 1");
		// Same object: the music survives the load to Game and plays again once sound is back on.
		Assert.Same(music, Obj("music"));
		Assert.True(Playing("music"));
	}

	[Fact]
	public void MusicIsRemovedOnceWhenAScreenAsksAndKeptOtherwise()
	{
		Play("click levels 1");
		GameObject music = Obj("music");
		// wait 120 lets the clock run out, so level 1 is lost before each click. TryAgain keeps
		// the music object; MainMenu replaces it with exactly one new one and leaves
		// DestroyBackground at 0.
		More("wait 120", "click TryAgain");
		Assert.Same(music, Obj("music"));
		More("wait 120", "click MainMenu");
		Assert.Equal("StartScreen", Engine.scene);
		Assert.DoesNotContain(music, Engine.objects);
		Assert.Single(Engine.objects, o => o.name == "music");
		Assert.Equal(0, Pref("DestroyBackground"));
		More("click levels 1");
		Assert.Single(Engine.objects, o => o.name == "music");
	}

	[Fact]
	public void MovingObjectsKeepHalfAUnitASecondAlongZ()
	{
		// Game's first frame takes no time, then wait 2 runs four frames of 0.5 s: 0.5 units a
		// second for 2 s gives 1 unit along z.
		Play("click levels 1", "wait 2");
		Assert.Equal("(0.00, 0.00, -0.50)", Obj("traffic1").GetComponent<Rigidbody>().velocity.ToString());
		Assert.Equal("(0.00, 0.00, -1.00)", At("traffic1"));
		Assert.Equal("(0.00, 0.00, 0.50)", Obj("traffic2").GetComponent<Rigidbody>().velocity.ToString());
		Assert.Equal("(0.00, 0.00, 1.00)", At("traffic2"));
	}
}

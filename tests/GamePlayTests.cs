/*
 * Drives the game through scripted clicks, trigger entries, waits and drags, then checks which
 * objects are shown, materials, texts, stored PlayerPrefs, time scale and the printed ad log.
 * StartLevel runs the menu, garage and level-selection clicks that every gameplay test needs
 * first. Scene indices run 0 menu, 1 garage, 2 level selection, 3 gameplay. Each test restarts the
 * game through Game.Start, so PlayerPrefs given there decide whether it is a first run.
 */
using UnityEngine;
using Xunit;

public class GamePlayTests
{
	/// <summary>
	/// Car number n maps to cars[n - 1], and these names are also the scene object names, so the
	/// order fixes which number is which car (3 is ferrari).
	/// </summary>
	static readonly string[] cars = { "porche", "chevy", "ferrari", "lambo", "audi" };
	/// <summary>
	/// The four wheel objects, each of which carries its own rim.
	/// </summary>
	static readonly string[] wheels = { "FrontLeft", "FrontRight", "BackLeft", "BackRight" };

	/// <summary>
	/// From the menu through the garage and the level selection; a first run unless the
	/// PlayerPrefs given hold a Currency.
	/// </summary>
	static string StartLevel(int level, params (string key, int value)[] prefs)
	{
		// The start-up log comes first, so the returned text holds the menu and level output in
		// order; level 1 clicks the button "level1".
		return Game.Start(prefs) + Game.Run("click Play", "click levels", "click level" + level);
	}

	[Fact]
	public void ALevelIsChosenOnlyWhenOpenAndWinningLevelOneOpensLevelFour()
	{
		Game.Start();
		// On a first run level 4 is locked: the click keeps scene 2 loaded and stores no "level".
		Game.Run("click Play", "click levels", "click level4");
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(PlayerPrefs.HasKey("level"));

		// Level 1 is open, so it loads scene 3 and records the chosen level.
		Game.Run("click level1");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		// 9.1 s in the finish zone passes the 9 s needed to complete level 1, which unlocks level
		// 4; "next" returns to selection.
		Game.Run("enter finishZone", "wait 9.1", "click next");
		Assert.Equal(2, Application.loadedLevel);
		Game.Run("click level4");
		Assert.Equal(3, Application.loadedLevel);
		Assert.True(Game.Shown("level 4"));
		Assert.False(Game.Shown("level 1"));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	public void TheCarChosenInTheGarageIsShownAloneWithItsPaintDecalAndRims(int car)
	{
		// Currency makes this no first run, "CarType" + car = 1 unlocks the car and CarType picks
		// it; for car 3 the keys are CarType3, CarColor3, CarRim3 and CarDecal3.
		string printed = StartLevel(1, ("Currency", 1), ("CarType", car), ("CarType" + car, 1), ("CarColor" + car, 2), ("CarRim" + car, 4), ("CarDecal" + car, 3));

		for (int other = 1; other <= 5; other++)
		{
			Assert.Equal(other == car, Game.Shown(cars[other - 1]));
		}
		string name = cars[car - 1];
		// Colour 2 shows as the "dark" material on the car object itself.
		Assert.Equal(name + " dark", Game.Material(name));
		Assert.True(Game.Shown(name + " decal 3"));
		Assert.False(Game.Shown(name + " decal 1") || Game.Shown(name + " decal 2"));
		foreach (string wheel in wheels)
		{
			Assert.True(Game.Shown(wheel + " rim 4"));
			Assert.False(Game.Shown(wheel + " rim 1"));
			Assert.Equal("rim 4", Game.Material(wheel + " rim 4"));
		}
		Assert.True(Game.Shown("level 1"));
		// The end-of-gameplay interstitial is loaded at level start, and hiding the banner is the
		// last line printed.
		Assert.Contains("ads: load interstitial interstitial-on-gameplay-end", printed);
		Assert.EndsWith("ads: hide banner\n", printed);
		// Gameplay adds " SP" to the balance, unlike the garage.
		Assert.Equal("1 SP", Game.Text("SP"));
	}

	[Fact]
	public void PauseStopsTimeUntilResumeRestartReloadsAndMainMenuGoesToTheGarage()
	{
		StartLevel(1);

		// Pausing shows the pause interstitial and sets timeScale to 0 until Resume.
		Assert.Contains("ads: show interstitial interstitial-on-pause", Game.Run("click Pause"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Game.Shown("pauseLayer"));
		Assert.False(Game.Shown("Controls"));
		Game.Run("click Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Game.Shown("pauseLayer"));
		Assert.True(Game.Shown("Controls"));

		// Zooming in first makes the 30 after Restart prove a scene reload rather than a plain
		// unpause.
		Game.Run("click zoomin", "click Pause", "click Restart");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(30, Host.Find("miniMapCamera").GetComponent<Camera>().orthographicSize);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Game.Shown("pauseLayer"));
		Game.Run("click Pause", "click MainMenu");
		// Main menu from pause loads scene 1, the garage, not scene 0.
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TheMinimapZoomsByFiveWithinItsBoundsAndTheWorldMapStopsTime()
	{
		StartLevel(1);
		Camera minimap = Host.Find("miniMapCamera").GetComponent<Camera>();

		// The minimap starts at 30 and each zoomin subtracts 5.
		Game.Run("click zoomin");
		Assert.Equal(25, minimap.orthographicSize);
		Game.Run("click zoomin", "click zoomin");
		Assert.Equal(20, minimap.orthographicSize);
		// 22 zoomouts from 20 add 110, landing exactly on the upper bound of 130; one more click
		// stays at 130.
		for (int i = 0; i < 22; i++)
		{
			Game.Run("click zoomout");
		}
		Assert.Equal(130, minimap.orthographicSize);
		Game.Run("click zoomout");
		Assert.Equal(130, minimap.orthographicSize);

		// The world map hides controls, map buttons and minimap and stops time; closing it
		// restores all four.
		Game.Run("click map");
		Assert.True(Game.Shown("worldMapLayer"));
		Assert.False(Game.Shown("Controls") || Game.Shown("mapButtons") || Game.Shown("miniMapCamera"));
		Assert.Equal(0, Time.timeScale);
		Game.Run("click closeMap");
		Assert.False(Game.Shown("worldMapLayer"));
		Assert.True(Game.Shown("Controls") && Game.Shown("mapButtons") && Game.Shown("miniMapCamera"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheSirenButtonTurnsTheChosenCarsSirenOnAndOff()
	{
		StartLevel(1, ("Currency", 1), ("CarType", 3), ("CarType3", 1));
		AudioSource sound = Host.Find("sirenSound").GetComponent<AudioSource>();

		Game.Run("click siren");
		Assert.True(sound.isPlaying);
		Assert.True(Game.Shown("ferrari siren"));
		Game.Run("click siren");
		Assert.False(sound.isPlaying);
		Assert.False(Game.Shown("ferrari siren"));
		// Restart reloads the scene, so the sound source is looked up again; after the reload one
		// click turns the siren on.
		Game.Run("click siren", "click Pause", "click Restart", "click siren");
		Assert.True(Host.Find("sirenSound").GetComponent<AudioSource>().isPlaying);
		Assert.True(Game.Shown("ferrari siren"));
	}

	[Fact]
	public void StayingInTheArrestZoneCountsThenSwitchesToTheArrestCameraAndBack()
	{
		StartLevel(1);

		// A traffic car leaving does not cancel; only the player's car leaving counts.
		Game.Run("enter arrestZone", "leave arrestZone trafficCar");
		Assert.Equal("00:00", Game.Text("timer"));
		Game.Run("wait 1");
		Assert.Equal("01:00", Game.Text("timer"));
		Game.Run("wait 1");
		Assert.Equal("02:00", Game.Text("timer"));
		Assert.True(Game.Shown("Controls"));
		// Just past 3 s the controls hide and the iTween camera fade starts while the main camera
		// is still up.
		Game.Run("wait 1.1");
		Assert.False(Game.Shown("Controls") || Game.Shown("mapButtons"));
		Assert.True(iTween.cameraFade && iTween.cameraFadeAmount > 0);
		Assert.True(Game.Shown("mainCamera"));
		// Two seconds later the arrest camera replaces the main camera.
		Game.Run("wait 2");
		Assert.True(Game.Shown("arrestCamera"));
		Assert.False(Game.Shown("mainCamera"));
		// After four more seconds the main camera and controls return, the first target shows and
		// the red destination is gone.
		Game.Run("wait 4");
		Assert.True(Game.Shown("mainCamera") && Game.Shown("Controls") && Game.Shown("mapButtons") && Game.Shown("firstTarget"));
		Assert.False(Game.Shown("redDestination"));
	}

	[Fact]
	public void LeavingTheArrestZoneBeforeThreeSecondsCancels()
	{
		StartLevel(1);

		// Leaving at 2 s, before the 3 s mark, cancels: no fade object and no arrest camera even 4
		// s later.
		Game.Run("enter arrestZone", "wait 2", "leave arrestZone", "wait 4");
		Assert.True(Game.Shown("Controls") && Game.Shown("mainCamera"));
		Assert.False(Game.Shown("arrestCamera") || Game.Shown("iTween Camera Fade"));
	}

	[Fact]
	public void TheChaseZoneSwitchesToTheArrestSceneAndDropsTheFirstDestination()
	{
		StartLevel(1);

		// About 5 s in the chase zone switches to the arrest scene and camera and hides the first
		// destination.
		Game.Run("enter chaseZone", "wait 5.1");
		Assert.True(Game.Shown("arrestScene") && Game.Shown("arrestCamera"));
		Assert.False(Game.Shown("mainCamera") || Game.Shown("firstDestination"));
	}

	[Theory]
	[InlineData(1, false)]
	[InlineData(2, true)]
	public void TheFinalZoneReturnsToTheMainCameraOnlyForSomeLevels(int level, bool returns)
	{
		// "level-2" unlocks level 2 so both rows can select their level.
		StartLevel(level, ("Currency", 1), ("CarType", 1), ("level-2", 1));

		Game.Run("enter finalZone", "wait 9.1");
		Assert.Equal(returns, Game.Shown("mainCamera"));
		Assert.Equal(returns, Game.Shown("Controls"));
		Assert.Equal(!returns, Game.Shown("arrestScene"));
		Assert.Equal(!returns, Game.Shown("humvee"));
	}

	[Fact]
	public void NineSecondsInTheFinishZoneCompleteTheLevelAndPayItsRewardOnce()
	{
		StartLevel(1);

		// 8.9 s is short of the 9 s needed and the traffic car leaving resets nothing; 0.2 s more
		// crosses the mark.
		Game.Run("enter finishZone", "leave finishZone trafficCar", "wait 8.9");
		Assert.False(Game.Shown("levelCompleteLayer"));
		string printed = Game.Run("wait 0.2");
		Assert.True(Game.Shown("levelCompleteLayer"));
		// A first run starts at 1, so level 1's reward of 1173 gives 1174; completion also stores
		// "level-4".
		Assert.Equal(1174, PlayerPrefs.GetInt("Currency"));
		Assert.True(PlayerPrefs.HasKey("level-4"));
		// Another second in the zone repeats neither the reward nor the ad.
		printed += Game.Run("wait 1");
		Assert.Equal(1, Game.Count(printed, "ads: show interstitial interstitial-on-gameplay-end"));
		Assert.Equal(1174, PlayerPrefs.GetInt("Currency"));
		Assert.Equal("1174 SP", Game.Text("SP"));
		Game.Run("click garage");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void AGameOverShowsTheFailLayerAsksForTheAdOnceAndStopsTime()
	{
		StartLevel(1);

		// The flag is set directly; within 0.5 s the fail layer shows, time stops, and the ad and
		// banner are each asked for exactly once.
		Constants.isGameOver = true;
		string printed = Game.Run("wait 0.5");
		Assert.True(Game.Shown("levelFailLayer"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Game.Count(printed, "ads: show interstitial interstitial-on-gameplay-end"));
		Assert.Equal(1, Game.Count(printed, "ads: show banner"));
	}

	[Fact]
	public void AStoneInTheChaseTriggerSwitchesCamerasAndSetsTheChaseCarGoing()
	{
		StartLevel(1);
		// Entering without a stone does nothing, even after 2 s.
		Game.Run("enter chaseTrigger", "wait 2");
		Assert.True(Game.Shown("chaseTrigger"));
		Assert.False(Game.Shown("chaseCamera"));

		// Controls are switched off first so that their return shows the camera switch re-enables
		// them.
		Host.Find("Controls").SetActive(false);
		Host.Find("mapButtons").SetActive(false);
		Game.Run("enter chaseTrigger stone", "wait 0.5");
		Assert.True(iTween.cameraFadeAmount > 0);
		Assert.True(Game.Shown("chaseTrigger"));
		// By 1.1 s the trigger is destroyed and the chase car's ChaseCamera and NavMeshAgent are
		// enabled.
		Game.Run("wait 0.6");
		Assert.Null(Host.Find("chaseTrigger"));
		Assert.True(Game.Shown("chaseCamera") && Game.Shown("Controls") && Game.Shown("mapButtons"));
		Assert.False(Game.Shown("mainCamera"));
		Assert.True(Host.Find("chaseCar").GetComponent<ChaseCamera>().enabled);
		Assert.True(Host.Find("chaseCar").GetComponent<NavMeshAgent>().enabled);
	}

	[Fact]
	public void TrafficMovesItsSpeedEverySecondAlongItsOwnForward()
	{
		StartLevel(1);
		Vector3 start = Game.Position("trafficCar");

		// One second moves the car 10 units along x, its speed of 10 applied per second of game
		// time.
		Game.Run("wait 1");
		Assert.True(Game.Near(start + new Vector3(10, 0, 0), Game.Position("trafficCar")));
	}

	[Fact]
	public void ASignalGoesThreeSecondsAfterThePlayersCarStopsTouchingIt()
	{
		StartLevel(1);

		// A bump from a traffic car starts no countdown: the signal is still there 4 s later.
		Game.Run("bump signal trafficCar", "wait 4");
		Assert.True(Game.Shown("signal"));
		// The player's bump removes it between 2.9 s and 3.1 s.
		Game.Run("bump signal", "wait 2.9");
		Assert.True(Game.Shown("signal"));
		Game.Run("wait 0.2");
		Assert.Null(Host.Find("signal"));
	}

	[Fact]
	public void TheFollowCameraSettlesBehindTheCarAndADragTurnsAndTiltsItWithinBounds()
	{
		StartLevel(1);

		// After settling the camera sits 5 up and 10 behind the car.
		Game.Run("wait 5");
		Assert.True(Game.Near(new Vector3(0, 5, -10), Game.Position("mainCamera")));
		// A 100 px horizontal drag turns the camera round the car while keeping horizontal
		// distance 10 (7.66² + 6.43² ≈ 100).
		Game.Run("drag 400 400 500 400", "wait 5");
		Assert.True(Game.Near(new Vector3(-7.66f, 4.5f, -6.43f), Game.Position("mainCamera")));
		// A 300 px upward drag tilts the camera down to height 0, its lower bound.
		Game.Run("drag 400 100 400 400", "wait 5");
		Assert.True(Game.Near(new Vector3(-7.66f, 0, -6.43f), Game.Position("mainCamera")));
		// The same 100 px drag made at x 100 instead of x 400 leaves the camera where it was.
		Game.Run("drag 100 100 200 100", "wait 2");
		Assert.True(Game.Near(new Vector3(-7.66f, 0, -6.43f), Game.Position("mainCamera")));
	}
}

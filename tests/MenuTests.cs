/*
 * Loads the main menu with chosen PlayerPrefs and Level flags, then clicks, slides and drags
 * through Run. It checks the open panels, the saved settings, the printed ad and Play Games lines,
 * and the URLs opened. OpenPanels and Menu come from PlayerTest.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : PlayerTest
{
	[Fact]
	public void MenuOpensWithTheSavedCareerAndSettings()
	{
		PlayerPrefs.SetInt("jobsDone", 7);
		PlayerPrefs.SetInt("money", 1500);
		PlayerPrefs.SetFloat("distance", 12.5f);
		Level.SetSensitivity(2f);
		// timeScale is zeroed before loading, and the menu puts it back to 1.
		Time.timeScale = 0;
		LoadMenu();
		Assert.Equal("[22FF44]Jobs Done:[-] [000099]7[-]", Menu.jobsDone.text);
		Assert.Equal("[22FF44]Money:[-] [000099]1500$[-]", Menu.money.text);
		Assert.Equal("[22FF44]Distance:[-] [000099]12.5 Km[-]", Menu.distance.text);
		// A sensitivity of 2 is the top stop of the slider, which is 1.
		Assert.Equal(1f, Menu.slider.value);
		Assert.Equal(50, Application.targetFrameRate);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains("Play Games: started", Printed);
		Assert.Contains("AdMob: banner phone320x50 at TopCenter", Printed);
		// By default the main panel opens alongside panelNewGameAdd. An opened promotion
		// (FarmerSim2015 set) hides it, as a later test shows.
		Assert.Equal(new[] { "panelMainCenter", "panelNewGameAdd" }, OpenPanels);
	}

	[Theory]
	[InlineData(3, false, "panelRateGame", 4)]
	[InlineData(8, false, "panelFeature", 9)]
	[InlineData(3, true, "panelMainCenter", 3)]
	public void LaunchPromptsShowOnceWithoutController(int timesPlayed, bool moga, string panel, int after)
	{
		// At 3 plays the rate prompt opens and at 8 the feature prompt, and each time the counter
		// goes up by one. With a controller found, neither prompt appears and 3 stays 3.
		Level.SetTimesPlayed(timesPlayed);
		InputMogaMenu.mogaFound = moga;
		LoadMenu();
		Assert.Equal(new[] { panel, "panelNewGameAdd" }, OpenPanels);
		Assert.Equal(after, Level.GetTimesPlayed());
	}

	[Fact]
	public void PremiumAdsAndAnOpenedPromotionStayHidden()
	{
		PlayerPrefs.SetInt("premiumAds", 1);
		PlayerPrefs.SetInt("FarmerSim2015", 1);
		Level.showads = 1;
		LoadMenu();
		Assert.DoesNotContain(Printed, l => l.StartsWith("AdMob: banner") || l.StartsWith("Heyzap: interstitial"));
		Assert.Equal(new[] { "panelMainCenter" }, OpenPanels);
	}

	[Fact]
	public void InterstitialIsFetchedThenShownOnce()
	{
		Level.showads = 1;
		LoadMenu();
		// With showads at 1, the interstitial is fetched at load and shown within three frames,
		// and the flag drops to 0.
		Player.Frames(3);
		Assert.Equal(0, Level.showads);
		Assert.Equal(new[] { "Heyzap: interstitial fetched (default)", "Heyzap: interstitial shown (default)" }, Printed.Where(l => l.StartsWith("Heyzap: interstitial")));
	}

	[Fact]
	public void ButtonsLeaveExactlyOnePanelOpen()
	{
		LoadMenu();
		Run("click new_game");
		Assert.Equal(new[] { "panelNewGame" }, OpenPanels);
		Run("click options");
		Assert.Equal(new[] { "panelOptions" }, OpenPanels);
		Run("click topscores");
		Assert.Equal(new[] { "panelLeaderboards" }, OpenPanels);
		Assert.Contains("Play Games: sign-in", Printed);
		// Each close button, pressed after picking seattle, returns to the main panel and enables
		// seattle's button again.
		foreach (string close in new[] { "back", "closeAdd", "skip" })
		{
			Run("click new_game", "click seattle", "click " + close);
			Assert.Equal(new[] { "panelMainCenter" }, OpenPanels);
			Assert.True(Get<UIButton>("seattle").isEnabled);
		}
		Assert.Equal(1, PlayerPrefs.GetInt("mogaAdvertise", 0));
		// Panels 0 to 11 each leave exactly one panel open, while 12 leaves none.
		for (int p = 0; p < 12; p++)
		{
			Menu.SetPanel(p);
			Assert.Single(OpenPanels);
		}
		Menu.SetPanel(12);
		Assert.Empty(OpenPanels);
	}

	[Fact]
	public void PickingACityDisablesOnlyItsButtonAndKeepsItsMap()
	{
		LoadMenu();
		Dictionary<string, int> maps = new Dictionary<string, int>
		{
			{ "bismarck", 1 }, { "chicago", 2 }, { "denver", 3 }, { "los_angeles", 4 }, { "memphis", 5 },
			{ "miami", 6 }, { "new_york", 7 }, { "san_francisco", 8 }, { "sanantonio", 9 }, { "seattle", 10 },
			{ "washington", 11 }, { "mexico", 23 }, { "vancouver", 26 }, { "winnipeg", 28 },
		};
		// Each click leaves only the clicked city's button disabled and the earlier one enabled
		// again. The map numbers are not contiguous, for example mexico is 23.
		foreach (KeyValuePair<string, int> city in maps.Reverse())
		{
			Run("click " + city.Key);
			Assert.Equal(city.Value, Cities_Buttons.map);
			Assert.Equal(new[] { city.Key }, Get<Cities_Buttons2>("cities").buttons.Where(b => !b.isEnabled).Select(b => b.gameObject.name));
		}
	}

	[Fact]
	public void NewCareerStartsInTheChosenCity()
	{
		LoadMenu();
		// Denver gives map 3. A new career sets firstTime to 1 and spawns at the map's start
		// point, not from a save.
		Run("click denver", "click start_play");
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.Equal(1, Level.GetFirstTime());
		Assert.Equal(3, PlayerPrefs.GetInt("map", 0));
		Assert.True(Level.spawnpoint);
		Assert.False(Level.savegame);
		Assert.Equal(1, Level.loadGame);
	}

	[Fact]
	public void AnExistingCareerIsReplacedOnlyAfterYes()
	{
		Level.SetFirstTime(1);
		PlayerPrefs.SetInt("jobsDone", 5);
		LoadMenu();
		// With a career on record, start_play first opens the warning, and jobsDone stays 5. Yes
		// then starts afresh at 0 but keeps miami's map 6.
		Run("click miami", "click start_play");
		Assert.Equal(new[] { "panelWarning" }, OpenPanels);
		Assert.Equal(5, Level.GetJobsDone());
		Run("click yes");
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.Equal(0, Level.GetJobsDone());
		Assert.Equal(6, PlayerPrefs.GetInt("map", 0));
		Assert.True(Level.spawnpoint);
	}

	[Fact]
	public void ContinueResumesACareerOrOffersANewOne()
	{
		LoadMenu();
		// With no career (firstTime 0), continue opens the new-game panel instead. After
		// SetFirstTime(1) it loads the save.
		Run("click load_game");
		Assert.Equal(new[] { "panelNewGame" }, OpenPanels);
		Level.SetFirstTime(1);
		Run("click load_game");
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.True(Level.savegame);
		Assert.False(Level.spawnpoint);
		Assert.Equal(1, Level.loadGame);
	}

	[Fact]
	public void SteeringCyclesBothWaysAndUnitsToggle()
	{
		Level.SetDrivingMode(2);
		Level.SetSpeed(1);
		LoadMenu();
		Options opt = Get<Options>("Options");
		Assert.Equal("Steering Wheel", opt.steering.text);
		Assert.Equal("MPH", opt.metrics.text);
		string[] modes = { "Tilting", "Buttons", "Steering Wheel" };
		// Starting from 2, right wraps to 0 and then climbs 0, 1, 2. Left then steps 2, 1, 0 and
		// wraps back to 2.
		foreach (int mode in new[] { 0, 1, 2 })
		{
			Run("click right_steering");
			Assert.Equal(mode, Level.GetDrivingMode());
			Assert.Equal(modes[mode], opt.steering.text);
		}
		foreach (int mode in new[] { 1, 0, 2 })
		{
			Run("click left_steering");
			Assert.Equal(mode, Level.GetDrivingMode());
			Assert.Equal(modes[mode], opt.steering.text);
		}
		Run("click left_metrics");
		Assert.Equal("KM/H", opt.metrics.text);
		Assert.Equal(0, Level.GetSpeed());
		Run("click right_metrics");
		Assert.Equal("MPH", opt.metrics.text);
		Assert.Equal(1, Level.GetSpeed());
	}

	[Fact]
	public void SliderStopsAreSavedAndShownAgain()
	{
		float[] stops = { 0f, 0.25f, 0.5f, 0.75f, 1f };
		float[] sensitivities = { 0.65f, 1f, 1.25f, 1.75f, 2f };
		for (int i = 0; i < stops.Length; i++)
		{
			LoadMenu();
			// Each round first slides to the next stop and then to stop i; for example, i = 0
			// slides 0.25 then 0 and expects 0.65. A slide to 0.3, which is not a stop, leaves the
			// saved sensitivity unchanged.
			Run("slide slider " + stops[(i + 1) % 5], "slide slider " + stops[i]);
			Assert.Equal(sensitivities[i], Level.GetSensitivity());
			Run("slide slider 0.3");
			Assert.Equal(sensitivities[i], Level.GetSensitivity());
			LoadMenu();
			Assert.Equal(stops[i], Menu.slider.value);
		}
	}

	[Fact]
	public void LinksOpenTheirPages()
	{
		PlayerPrefs.SetInt("jobsDone", 42);
		LoadMenu();
		string[] links = { "facebook", "google", "twitter", "www", "moregames", "share_g", "go_forum", "fire", "bus", "truck", "mogalink", "share_fb", "share_tw" };
		foreach (string link in links) Run("click " + link);
		string[] opened = Printed.Where(l => l.StartsWith("OpenURL: http")).ToArray();
		// All 13 links open distinct URLs. share_fb and share_tw, at indices 11 and 12, carry the
		// 42 jobs done, URL-encoded.
		Assert.Equal(links.Length, opened.Distinct().Count());
		Assert.EndsWith("finished%2042%20jobs%20on%20Truck%20Simulator%203D!", opened[11]);
		Assert.EndsWith("finished%2042%20jobs%20on%20Truck%20Simulator%203D!", opened[12]);
		Run("click rate_game");
		Assert.Equal(new[] { "panelNewGame" }, OpenPanels);
		Run("click newGameAdd");
		Assert.Equal(new[] { "panelMainCenter" }, OpenPanels);
		Assert.Equal(1, PlayerPrefs.GetInt("FarmerSim2015", 0));
		// rate_game and newGameAdd each open one more URL, and newGameAdd also marks the promotion
		// as opened.
		Assert.Equal(links.Length + 2, Printed.Count(l => l.StartsWith("OpenURL: http")));
	}

	[Fact]
	public void PlayGamesSignsInShowsAndSubmitsScores()
	{
		PlayerPrefs.SetInt("jobsDone", 3);
		PlayerPrefs.SetInt("money", 250);
		PlayerPrefs.SetFloat("distance", 12.9f);
		LoadMenu();
		Run("click achievements", "click ldb_show", "click ldb_submit");
		// The 12.9 km distance is submitted as 12.
		Assert.Equal(new[]
		{
			"Play Games: sign-in", "Play Games: achievements", "Play Games: leaderboards",
			"Play Games: score 3 to YOUR_LEADERBOARD_JOBS_ID", "Play Games: score 250 to YOUR_LEADERBOARD_MONEY_ID",
			"Play Games: score 12 to YOUR_LEADERBOARD_DISTANCE_ID",
		}, Printed.Skip(Printed.Length - 6));
	}

	[Fact]
	public void QuitStopsThePlayer()
	{
		LoadMenu();
		Run("click quit");
		Assert.True(Application.quitting);
		Assert.Equal("Application.Quit", Printed.Last());
	}

	[Fact]
	public void DragsTurnTheOrbitWithinItsPitchAndTheView()
	{
		LoadMenu();
		Transform orbit = Get<Transform>("menuCamera");
		// Three seconds of dragging up (delta −50) pin the orbit's pitch at 80, and dragging down
		// pins it at 20.
		Run("touch moved 400 300 0 -50", "frames 150");
		Assert.Equal(80f, orbit.eulerAngles.x, 0.01f);
		Run("touch moved 400 300 0 50", "frames 150");
		Assert.Equal(20f, orbit.eulerAngles.x, 0.01f);
		Run("touch");
		Player.Load("MainMenu");
		Transform view = Get<Transform>("view");
		// A drag at height 100 leaves the view unturned, while one at 300 turns it. After release,
		// the view eases back toward 0.
		Run("touch moved 400 100 20 0", "frames 10");
		Assert.Equal(0f, view.eulerAngles.y);
		Run("touch moved 400 300 20 0", "frames 10");
		float turned = view.eulerAngles.y;
		Assert.InRange(turned, 1f, 90f);
		Run("touch", "frames 10");
		Assert.InRange(view.eulerAngles.y, 0f, turned - 0.1f);
	}

	[Theory]
	[InlineData(1280, 720, 1.603389f)]
	[InlineData(1280, 800, 1.386778f)]
	[InlineData(1920, 1080, 1.603389f)]
	[InlineData(1024, 600, 1.2f)]
	public void SidePanelsFollowTheScreenSize(int width, int height, float x)
	{
		// 1280x720 and 1920x1080 share one aspect ratio and give the same x, 1280x800 gives a
		// smaller one, and 1024x600 keeps the built-in 1.2.
		Run("screen " + width + " " + height);
		LoadMenu();
		Assert.Equal(-x, Get<Transform>("LeftSide").position.x);
		Assert.Equal(x, Get<Transform>("RightSide").position.x);
	}
}

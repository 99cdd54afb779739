/*
 * Drives Player through Load, Frames and Run, then checks scene names, PlayerPrefs, Level's
 * statics and the colours and texts of the gameplay widgets. Each frame is 0.02 s, so the frame
 * counts below are read as game seconds. Printed, Get and Run come from PlayerTest.
 */
using UnityEngine;
using Xunit;

public class GameplayTests : PlayerTest
{
	[Fact]
	public void SplashSlidesInThenOpensTheMenuOnce()
	{
		Player.Load("Splash");
		// 100 frames are 2 s, partway through the splash. After another 100 frames (4 s in total)
		// the menu has opened, and timesPlayed has gone up exactly once.
		Player.Frames(100);
		Assert.InRange(Get<Transform>("loading_circle").position.x, 0.4f, 0.6f);
		Assert.Equal(60f, Get<Transform>("loading_circle").eulerAngles.z, 0.01f);
		Assert.Equal(0, Level.GetTimesPlayed());
		Player.Frames(100);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1, Level.GetTimesPlayed());
	}

	[Fact]
	public void LoadMapClearsTheTransitionAndEntersGameplay()
	{
		Level.loadingmap = 1;
		Player.Load("LoadingScene");
		// One frame is enough: Start clears the transition, and the requested Gameplay scene loads
		// at the end of that frame.
		Player.Frames(1);
		Assert.Equal(0, Level.loadingmap);
		Assert.Equal(1, Level.showads);
		Assert.Contains("Heyzap: interstitial fetched (default)", Printed);
		Assert.Equal("Gameplay", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(1, "Gameplay", 0)]
	[InlineData(0, "MainMenu", 1)]
	public void LoadGameplayGoesOnOrBackToTheMenu(int loadGame, string scene, int showads)
	{
		Level.loadGame = loadGame;
		Run("load LoadGameplay", "frames 1");
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(showads, Level.showads);
	}

	[Fact]
	public void OnlyTheTruckTakesTheMapEdge()
	{
		Player.Load("Gameplay");
		Run("set Main timeInHours 9.5");
		// The "car" collider is not tagged Truck, so the map edge ignores it and the scene stays
		// Gameplay.
		GameObject.Find("mapEdge").SendMessage("OnTriggerEnter", new GameObject("car").AddComponent<Collider>());
		Player.Frames(1);
		Assert.Equal("Gameplay", Application.loadedLevelName);
		// Enter sends truckBody's collider. The edge saves the hour and map 2, and Run loads
		// LoadGameplay at once. One more frame then goes on to Gameplay.
		Run("enter mapEdge");
		Assert.Equal("LoadGameplay", Application.loadedLevelName);
		Assert.Equal(9.5f, PlayerPrefs.GetFloat("timeInHours", 0f));
		Assert.Equal(2, PlayerPrefs.GetInt("map", 0));
		Assert.Equal(1, Level.entrypoint);
		Assert.Equal(1, Level.loadingmap);
		Player.Frames(1);
		Assert.Equal("Gameplay", Application.loadedLevelName);
	}

	[Fact]
	public void DashboardShowsSpeedClockAndBeams()
	{
		Player.Load("Gameplay");
		Dashboard dashboard = Get<Dashboard>("Dashboard");
		Run("set Main speed 100", "set Main timeInHours 7.5", "frames 1");
		Assert.Equal("100\n KM/H", dashboard.speedText.text);
		Assert.Equal("7:30", dashboard.timeText.text);
		Assert.Equal(Color.grey, dashboard.low_beam.color);
		Level.SetSpeed(1);
		Run("set Main timeInHours 14.1", "set Main headlight_phase 1", "frames 1");
		// The truck keeps the 100 km/h set earlier, which now reads as 62.1 MPH. 14.1 h shows as
		// 14:06, since 0.1 h is 6 minutes.
		Assert.Equal("62.1\n MPH", dashboard.speedText.text);
		Assert.Equal("14:06", dashboard.timeText.text);
		Assert.Equal(Color.green, dashboard.low_beam.color);
		Assert.Equal(Color.green, dashboard.lBeam.color);
		Assert.Equal(Color.grey, dashboard.high_beam.color);
		Run("set Main headlight_phase 2", "frames 1");
		Assert.Equal(Color.cyan, dashboard.high_beam.color);
		Assert.Equal(Color.cyan, dashboard.hBeam.color);
		Assert.Equal(Color.green, dashboard.low_beam.color);
		Run("set Main headlight_phase 0", "frames 1");
		Assert.Equal(Color.grey, dashboard.low_beam.color);
		Assert.Equal(Color.grey, dashboard.high_beam.color);
		Assert.Equal(Color.white, dashboard.lBeam.color);
		Assert.Equal(Color.white, dashboard.hBeam.color);
	}

	[Theory]
	[InlineData("leftBlinkers")]
	[InlineData("rightBlinkers")]
	public void BlinkersLightOnOddSeconds(string blinker)
	{
		Player.Load("Gameplay");
		Dashboard dashboard = Get<Dashboard>("Dashboard");
		UISprite icon = blinker == "leftBlinkers" ? dashboard.leftBlink : dashboard.rightBlink;
		Material arrow = blinker == "leftBlinkers" ? dashboard.lArrow : dashboard.rArrow;
		Run("set Main " + blinker + " true");
		// The frame adds 0.02 s, so 0.99 becomes 1.01: the whole second is 1, which is odd, so the
		// blinker is lit. Likewise 1.99 becomes 2.01, which is even and dark. At 2.99 the blinker
		// is switched off before the odd second.
		Time.time = 0.99f;
		Player.Frames(1);
		Assert.Equal(Color.green, icon.color);
		Assert.Equal(Color.green, arrow.color);
		Time.time = 1.99f;
		Player.Frames(1);
		Assert.Equal(Color.grey, icon.color);
		Assert.Equal(Color.white, arrow.color);
		Time.time = 2.99f;
		Run("frames 1", "set Main " + blinker + " false", "frames 1");
		Assert.Equal(Color.grey, icon.color);
		Assert.Equal(Color.white, arrow.color);
		string other = blinker == "leftBlinkers" ? "rightBlinkers" : "leftBlinkers";
		Time.time = 4.99f;
		// Switching to the other blinker leaves this icon and arrow dark, even on an odd second.
		Run("set Main " + blinker + " true", "frames 1", "set Main " + blinker + " false", "set Main " + other + " true", "frames 1");
		Assert.Equal(Color.grey, icon.color);
		Assert.Equal(Color.white, arrow.color);
	}

	[Fact]
	public void FlashingLightsAreOnForOneFrameEachSecond()
	{
		Player.Load("Gameplay");
		GameObject light = Get<FlashingLights>("flashingLights").lights[0];
		int lit = 0;
		Time.time = 0;
		// 160 frames from time 0 cover 3.2 s, and the light is on for exactly one frame in each
		// second.
		for (int i = 0; i < 160; i++)
		{
			Player.Frames(1);
			if (light.activeSelf) lit++;
		}
		Assert.Equal(3, lit);
	}

	[Fact]
	public void FaderFadesThenGoes()
	{
		Player.Load("Gameplay");
		UISprite sprite = Get<UISprite>("fader");
		// After 2 s the sprite is half faded. After 4 s the object is destroyed and no longer
		// found, while the sprite still holds its last alpha.
		Player.Frames(100);
		Assert.InRange(sprite.alpha, 0.1f, 0.5f);
		Player.Frames(100);
		Assert.Null(GameObject.Find("fader"));
		Assert.InRange(sprite.alpha, 0f, 0.1f);
	}
}

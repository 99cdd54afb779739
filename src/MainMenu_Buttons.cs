/*
 * Runs the action of one menu button: each button carries this component with one flag set, and
 * OnClick performs the first true flag in the order tested. Actions open MainMenu panels, change
 * Options, open store and social pages, submit leaderboard scores, or set the static Level flags
 * and load LoadingScene to start or resume a game.
 */
using UnityEngine;

public class MainMenu_Buttons : MonoBehaviour {
	
	public MainMenu mainMenu;
	public Options opt;
	public Cities_Buttons2 cb2;

	public bool achievements;
	public bool topscores;
	public bool facebook;
	public bool google;
	public bool twitter;
	public bool www;
	public bool new_game;
	public bool load_game;
	public bool options;

	public bool quit;

	public bool start_play;

	public bool right_steering;
	public bool right_metrics;
	public bool left_steering;
	public bool left_metrics;

	public bool ldb_show;
	public bool ldb_submit;

	public bool share_fb;
	public bool share_tw;
	public bool share_g;

	public bool yes;

	public bool rate_game;
	public bool go_forum;
	public bool firetruck;
	public bool back;
	public bool moregames;
	public bool bus;
	public bool fire;
	public bool truck;
	public bool mogalink;
	public bool newGameAdd;
	public bool closeAdd;
	public bool skip;

	
	void OnClick()
	{

		if(achievements)
		{
			GPGSUnityPlugin.BeginUserInitiatedSignIn();
			GPGSUnityPlugin.ShowAchievements();
		}
		else if(topscores)
		{
			GPGSUnityPlugin.BeginUserInitiatedSignIn();
			mainMenu.SetPanel(5);
		}
		else if(facebook)
		{
			Application.OpenURL ("https://www.facebook.com/pages/Selvonex-Software/100000000000000");
		}
		else if(google)
		{
			Application.OpenURL ("https://plus.google.com/100000000000000000000/posts");
		}
		else if(twitter)
		{
			Application.OpenURL ("https://twitter.com/ovilexsoftware");
		}
		else if(www)
		{
			Application.OpenURL("http://www.selvonex.com/forum");
		}
		else if(new_game)
		{
			mainMenu.SetPanel(1);
		}
		else if(load_game)
		{
			// GetFirstTime 0 means no game was ever started, so nothing can be loaded and the
			// new-game panel opens.
			if(Level.GetFirstTime() == 0)
			{
				mainMenu.SetPanel(1);
			}
			else
			{
				// savegame true and spawnpoint false mark a resume from the save; loadGame 1 makes
				// LoadGameplay open Gameplay.
				Level.savegame = true;
				Level.spawnpoint = false;
				Level.loadGame = 1;
				Level.showads = 0;
				Application.LoadLevel ("LoadingScene");
			}
		}
		else if(options)
		{
			mainMenu.SetPanel(2);
		}
		else if(moregames)
		{
			Application.OpenURL("http://play.google.com/store/apps/developer?id=Sample+Developer");
		}
		else if(quit)
		{
			Application.Quit();
		}
		else if(start_play)
		{
			// A new game starts at once only when none exists; otherwise panel 7 asks first, and
			// its yes button repeats these steps, so both branches must stay alike.
			if(Level.GetFirstTime() == 0)
			{
				Level.SetFirstTime(1);
				// Map id comes from the city last clicked in Cities_Buttons, or 1 if none was.
				Level.SetMap(Cities_Buttons.map);
				Level.spawnpoint = true;
				Level.savegame = false;
				Level.NewGame();
				Level.loadGame = 1;
				Level.showads = 0;
				Application.LoadLevel ("LoadingScene");
			}
			else
			{
				mainMenu.SetPanel (7);
			}
		}
		else if(right_metrics)
		{
			// Both metric arrows toggle the unit, as only two exist.
			opt.ChangeMetrics(true);
		}
		else if(left_metrics)
		{
			opt.ChangeMetrics(false);
		}
		else if(right_steering)
		{
			// Right steps the steering mode forward, left backward, through three modes.
			opt.ChangeSteering(true);
		}
		else if(left_steering)
		{
			opt.ChangeSteering(false);
		}
		else if(back)
		{
			mainMenu.SetPanel(0);
			// Re-enabling all city buttons clears the city shown as picked.
			cb2.NormalColor();
			
		}
		else if(closeAdd)
		{
			mainMenu.SetPanel(0);
			cb2.NormalColor();			
		}
		else if(skip)
		{
			mainMenu.SetPanel(0);
			cb2.NormalColor();	
			PlayerPrefs.SetInt("mogaAdvertise", 1);
		}
		else if(yes)
		{
			// Confirms the overwrite asked on panel 7 and starts a fresh game the same way as
			// start_play.
			Level.SetFirstTime(1);
			Level.SetMap(Cities_Buttons.map);
			Level.spawnpoint = true;
			Level.savegame = false;
			Level.NewGame();
			Level.loadGame = 1;
			Level.showads = 0;
			Application.LoadLevel ("LoadingScene");
		}
		else if(ldb_submit)
		{
			long jobs = Level.GetJobsDone();
			GPGSUnityPlugin.SubmitScoreImmediate("YOUR_LEADERBOARD_JOBS_ID", jobs);
			long money = Level.GetMoney();
			GPGSUnityPlugin.SubmitScoreImmediate("YOUR_LEADERBOARD_MONEY_ID", money);
			// The cast to long drops any fraction, as the submit call takes a long.
			long distance = (long)Level.GetDistance();
			GPGSUnityPlugin.SubmitScoreImmediate("YOUR_LEADERBOARD_DISTANCE_ID", distance);
		}
		else if(ldb_show)
		{
			GPGSUnityPlugin.ShowLeaderboards();
		}
		else if(rate_game)
		{
			// Opens the new-game panel behind the store page.
			mainMenu.SetPanel(1);
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.selvonex.trucksimulator3d");
		}
		else if(share_fb)
		{
			// The current jobs count is spliced into the share text, with spaces written as %20.
			Application.OpenURL("http://www.facebook.com/sharer/sharer.php?s=100&p[url]=https://play.google.com/store/apps/details?id=com.selvonex.trucksimulator3d&p[images][0]=http://www.selvonex.com/wp-content/uploads/2013/12/mini_logo.png&p[title]=Play%20Truck%20Simulator%203D!&p[summary]=I've%20just%20finished%20" + Level.GetJobsDone().ToString() + "%20jobs%20on%20Truck%20Simulator%203D!");
		}
		else if(share_g)
		{
			Application.OpenURL("https://plus.google.com/share?url=https://play.google.com/store/apps/details?id=com.selvonex.trucksimulator3d");
		}
		else if(share_tw)
		{
			Application.OpenURL("http://twitter.com/home?status=I've%20just%20finished%20" + Level.GetJobsDone().ToString() + "%20jobs%20on%20Truck%20Simulator%203D!");
		}
		else if(go_forum)
		{
			Application.OpenURL("http://www.selvonex.com/forum/index.php");
		}
		else if(fire)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.selvonex.firefightersim3d");
		}
		else if(bus)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.selvonex.bussimulator3d");
		}
		else if(truck)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.drareria.truckdriver");
		}
		else if(mogalink)
		{
			Application.OpenURL("http://www.4games.ro/console-jocuri-si-accesorii/accesorii-telefoane/moga-pocket-controller-4games-ro-magazin-jocuri-online-diverse-accesorii");
		}
		else if(newGameAdd)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.selvonex.farmersim2015");
			// Setting this PlayerPrefs flag to 1 stops MainMenu.Start from opening this panel
			// again.
			PlayerPrefs.SetInt("FarmerSim2015", 1);
			mainMenu.SetPanel(0);
		}
	}



}

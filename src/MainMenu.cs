/*
 * Sets up the main menu: starts the play-services plugin, shows saved stats, creates banner and
 * interstitial ads, and opens prompt panels by play count. SetPanel shows the given panel and
 * hides the other eleven. An interstitial requested in Start is shown from Update once it has
 * loaded.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	public GameObject panelMainCenter;
	public GameObject panelNewGame;
	public GameObject panelOptions;
	public GameObject panelLoadGame;
	public GameObject panelAchievements;
	public GameObject panelLeaderboards;
	public GameObject panelRateGame;
	public GameObject panelWarning;
	public GameObject panelFeature;
	public GameObject panelMoregames;
	public GameObject panelBuyMoga;
	public GameObject panelNewGameAdd;

	AndroidJavaObject playerActivityContext;


	/// <summary>
	/// Index 0 to 11 of the panel last passed to SetPanel, read by CloseOthers.
	/// </summary>
	private int currentPanel;

	/// <summary>
	/// Set when an interstitial was fetched; Update shows it when available, then clears this so it
	/// plays once.
	/// </summary>
	private bool showinterstitial = false;

	public UISlider slider;
	public UILabel jobsDone;
	public UILabel money;
	public UILabel distance;

	// Use this for initialization
	void Awake () {
		
		GPGSUnityPlugin.EnableDebugLog (true);
		GPGSUnityPlugin.StartPlay (true);
		Application.targetFrameRate = 50;
	}

	void Start () {
		
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Time.timeScale = 1;
		SetSliderSensitivity();
		// The bracketed hex codes are label color tags, and [-] ends each color.
		jobsDone.text = "[22FF44]Jobs Done:[-] [000099]" + Level.GetJobsDone().ToString() + "[-]";
		money.text = "[22FF44]Money:[-] [000099]" + Level.GetMoney().ToString() + "$[-]";
		distance.text = "[22FF44]Distance:[-] [000099]" + Level.GetDistance().ToString() + " Km[-]";

		AdMobAndroid.init("YOUR_ADMOB_PUBLISHER_ID");
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_DISABLE_AUTOMATIC_FETCHING);

		if(Level.GetPremiumAds() == 0)
		{
			AdMobAndroid.createBanner("YOUR_ADMOB_BANNER_UNIT_ID", 
			                          AdMobAndroidAd.phone320x50, 
			                          AdMobAdPlacement.TopCenter);

			// showads is set to 1 by LoadMap, LoadMaps and LoadGameplay; clearing it here limits
			// the interstitial to one per such request.
			if(Level.showads == 1)
			{
				HZInterstitialAd.fetch("default");
				showinterstitial = true;
				Level.showads = 0;
			}
		}

		if(InputMogaMenu.mogaFound == false)
		{
			// LoadingScreen raises the play count on each launch; at 3 the rate panel opens and at
			// 8 the feature panel, each count bumped so it shows once.
			if(Level.GetTimesPlayed() == 3)
			{
				SetPanel(6);
				Level.SetTimesPlayed(4);
			}
			else if(Level.GetTimesPlayed() == 8)
			{
				SetPanel(8);
				Level.SetTimesPlayed(9);
			}
		}

		if(PlayerPrefs.GetInt("FarmerSim2015", 0) != 1)
		{
			// Activated directly, not through SetPanel, so a panel opened above stays active with
			// it; the newGameAdd button sets this flag to 1.
			panelNewGameAdd.SetActive(true);
		}

		GPGSUnityPlugin.StartConnections();
	}

	void Update ()
	{
		if(showinterstitial)
		{
			if(HZInterstitialAd.isAvailable("default"))
			{
				HZInterstitialAd.show("default");
				showinterstitial = false;
			}
		}
	}
	
	public void SetPanel(int p)
	{
		
		currentPanel = p;
		
		// An index outside 0 to 11 activates nothing, and CloseOthers then hides every panel.
		if(currentPanel == 0)
		{
			panelMainCenter.SetActive(true);
		}
		else if(currentPanel == 1)
		{
			panelNewGame.SetActive(true);
		}
		else if(currentPanel == 2)
		{
			panelOptions.SetActive(true);
		}
		else if(currentPanel == 3)
		{
			panelLoadGame.SetActive(true);
		}
		else if (currentPanel == 4)
		{
			panelAchievements.SetActive(true);
		}
		else if(currentPanel == 5)
		{
			panelLeaderboards.SetActive(true);
		}
		else if(currentPanel == 6)
		{
			panelRateGame.SetActive(true);
		}
		else if(currentPanel == 7)
		{
			panelWarning.SetActive(true);
		}
		else if(currentPanel == 8)
		{
			panelFeature.SetActive(true);
		}
		else if(currentPanel == 9)
		{
			panelMoregames.SetActive(true);
		}
		else if(currentPanel == 10)
		{
			panelBuyMoga.SetActive(true);
		}
		else if(currentPanel == 11)
		{
			panelNewGameAdd.SetActive(true);
		}

		CloseOthers ();
		
	}
	
	private void CloseOthers()
	{
		if(currentPanel != 0)
		{
			panelMainCenter.SetActive(false);
		}
		if(currentPanel != 1)
		{
			panelNewGame.SetActive(false);
		}
		if(currentPanel != 2)
		{
			panelOptions.SetActive(false);
		}
		if(currentPanel != 3)
		{
			panelLoadGame.SetActive(false);
		}
		if(currentPanel != 4)
		{
			panelAchievements.SetActive(false);
		}
		if(currentPanel != 5)
		{
			panelLeaderboards.SetActive(false);
		}
		if(currentPanel != 6)
		{
			panelRateGame.SetActive(false);
		}
		if(currentPanel != 7)
		{
			panelWarning.SetActive(false);
		}
		if(currentPanel != 8)
		{
			panelFeature.SetActive(false);
		}
		if(currentPanel != 9)
		{
			panelMoregames.SetActive(false);
		}
		if(currentPanel != 10)
		{
			panelBuyMoga.SetActive(false);
		}
		if(currentPanel != 11)
		{
			panelNewGameAdd.SetActive(false);
		}

	}

	private void SetSliderSensitivity()
	{
		// Maps each of the five stored sensitivities to a slider stop, the reverse of
		// SliderSensitivity.OnPress; any other value leaves the slider as it is.
		if(Level.GetSensitivity() == 0.65f)
		{
			slider.value = 0;
		}
		else if(Level.GetSensitivity() == 1f)
		{
			slider.value = 0.25f;
		}
		else if(Level.GetSensitivity() == 1.25f)
		{
			slider.value = 0.5f;
		}
		else if(Level.GetSensitivity() == 1.75f)
		{
			slider.value = 0.75f;
		}
		else if(Level.GetSensitivity() == 2.0f)
		{
			slider.value = 1f;
		}
	}
	
	
}

/*
 * Transit scene: frees unused assets, then opens Gameplay when loadGame is 1, otherwise MainMenu
 * with an interstitial requested.
 */
using UnityEngine;

public class LoadGameplay : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Resources.UnloadUnusedAssets();
		System.GC.Collect();

		if(Level.loadGame == 1)
			Application.LoadLevel("Gameplay");
		else
		{
			Application.LoadLevel("MainMenu");
			Level.showads = 1;
		}
		
	}

	
}

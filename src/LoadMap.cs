/*
 * Frees memory, clears the map-loading flag, prefetches an interstitial ad and opens Gameplay.
 */
using UnityEngine;

public class LoadMap : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Resources.UnloadUnusedAssets();
		System.GC.Collect();

		Level.loadingmap = 0;

		HZInterstitialAd.fetch("default");
		Level.showads = 1;

		Application.LoadLevel("Gameplay");
		
	}

}

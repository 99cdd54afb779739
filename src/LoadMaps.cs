/*
 * When a Truck-tagged collider enters this trigger, calls SaveTimeAndSky, records nextmap and
 * entrypoint in Level, and loads LoadGameplay, which opens Gameplay because loadGame is 1.
 */
using UnityEngine;

public class LoadMaps : MonoBehaviour {

	public int nextmap;
	public int entrypoint;

	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Truck") 
		{
			CarMain car = GameObject.Find("Main").GetComponent<CarMain>();
			car.SaveTimeAndSky();
			Level.loadGame = 1;
			Level.savegame = false;
			Level.spawnpoint = false;
			
			Level.SetMap(nextmap);
			
			Level.entrypoint = entrypoint;
			
			Level.loadingmap = 1;
			Level.showads = 1;

			Application.LoadLevel("LoadGameplay");
			
		}
		
		
	}
}

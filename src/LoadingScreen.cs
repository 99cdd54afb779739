/*
 * Animates one loading-screen element chosen by the first true flag: the logo slides down from y
 * 3, the text slides in from x -3, and the circle slides in from x 3 while spinning. Only the
 * circle sets done, once its x drops below 0.4 on the way to about 0.36; it then counts one more
 * play and loads MainMenu asynchronously.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour {

	public bool logo;
	public bool loading_text;
	public bool loading_circle;

	private bool done = false;
	private bool startedLoading = false;

	// Use this for initialization
	void Start () {
		
		if(logo)
		{
			transform.position = new Vector3(transform.position.x, 3.0f, 0.0f);
		}
		else if(loading_text)
		{
			transform.position = new Vector3(-3.0f, transform.position.y, 0.0f);
		}
		else if(loading_circle)
		{
			transform.position = new Vector3(3.0f, transform.position.y, 0.0f);
		}

	}


	// Update is called once per frame
	void Update () {
	
		if(logo)
		{
			transform.position = Vector3.Lerp (transform.position, new Vector3(transform.position.x, 0.214f, 0.0f), Time.deltaTime * 2.0f);
		}
		else if(loading_text)
		{
			transform.position = Vector3.Lerp (transform.position, new Vector3(-0.145f, transform.position.y, 0.0f), Time.deltaTime * 1.5f);
		}
		else if(loading_circle)
		{
			transform.position = Vector3.Lerp (transform.position, new Vector3(0.3618056f, transform.position.y, 0.0f), Time.deltaTime * 1.5f);
			transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, transform.localEulerAngles.y, transform.localEulerAngles.z - 3.0f);
			if(transform.position.x < 0.4f)
			{
				done = true;
			}
		}

		if(done && !startedLoading)
		{
			// Set before the load call so the play count rises only once.
			startedLoading = true;
			Level.SetTimesPlayed(Level.GetTimesPlayed() + 1);
			Application.LoadLevelAsync("MainMenu");
		}

	}
}

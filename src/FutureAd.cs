/*
 * Fetches a link from the web at start; if the download succeeds and the text is an absolute http
 * or https address, it stores the trimmed link and downloads an image into the texture. Any failed
 * step destroys the object, and a click opens the stored link.
 */
using UnityEngine;
using System;
using System.Collections;

public class FutureAd : MonoBehaviour {


	public UITexture texture_to_set;
	public string link_url;

	// Use this for initialization
	void Start () {
	
		var www = new WWW("http://www.selvonex.com/ad.txt");
		StartCoroutine(WaitForLink(www)); 

	}

	void OnClick()
	{
		Application.OpenURL(link_url);
	}

	IEnumerator WaitForLink(WWW www) {

		yield return www;
		
		if (www.error == null)
		{
			if(www.text != string.Empty && IsWebLink(www.text))
			{
				link_url = www.text.Trim();
				var www2 = new WWW("http://www.selvonex.com/ad.png");
				StartCoroutine(WaitForTexture(www2));
			}
			else
			{
				Destroy (gameObject);
			}
		}
		else 	Destroy (gameObject);
	}

	private static bool IsWebLink(string text)
	{
		Uri uri;
		// Surrounding whitespace is trimmed, here and in the stored link.
		if(!Uri.TryCreate(text.Trim(), UriKind.Absolute, out uri)) return false;
		// Other schemes and relative text are refused.
		return uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps;
	}

	IEnumerator WaitForTexture(WWW www) {
		yield return www;
		
		if (www.error == null)
		{
			texture_to_set.mainTexture = www.texture;
		}
		else 	Destroy (gameObject);
	}

}

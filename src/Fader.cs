using UnityEngine;

/// <summary>
/// Fades the sprite out and removes the object once it is nearly invisible.
/// </summary>
public class Fader : MonoBehaviour {

	public UISprite sprite;
	
	// Update is called once per frame
	void Update () {

		// Lerp toward zero slows as alpha drops, so the 0.1 cutoff ends the fade in finite time.
		sprite.alpha = Mathf.Lerp (sprite.alpha, 0.0f, Time.deltaTime * 0.7f); 
		if(sprite.alpha < 0.1) Destroy (gameObject);

		
	}
}

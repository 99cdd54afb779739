/*
 * Moves the left and right panels to mirrored x positions for three exact screen sizes: both 16:9
 * sizes share one offset, 1280x800 uses a narrower one, and any other size keeps the scene layout.
 * Each z is reset to 0 and y is kept.
 */
using UnityEngine;

public class MainPanelAlignment : MonoBehaviour {

	public Transform LeftSide;
	public Transform RightSide;

	// Use this for initialization
	void Start () {
		
		if(Screen.width == 1280 && Screen.height == 720)
		{
			LeftSide.position = new Vector3(-1.603389f, LeftSide.position.y, 0.0f);
			RightSide.position = new Vector3(1.603389f, RightSide.position.y, 0.0f);
		}
		else if(Screen.width == 1280 && Screen.height == 800)
		{
			LeftSide.position = new Vector3(-1.386778f, LeftSide.position.y, 0.0f);
			RightSide.position = new Vector3(1.386778f, RightSide.position.y, 0.0f);
		}
		else if(Screen.width == 1920 && Screen.height == 1080)
		{
			LeftSide.position = new Vector3(-1.603389f, LeftSide.position.y, 0.0f);
			RightSide.position = new Vector3(1.603389f, RightSide.position.y, 0.0f);
		}

	}

}

/*
 * Spins the camera around its vertical axis: a drag above the bottom 150 pixels adds half its
 * horizontal movement to rot, which keeps turning the view until the touch ends; with no touch it
 * drifts slowly.
 */
using UnityEngine;

public class RotatingCamera : MonoBehaviour {

	float rot;

	// Use this for initialization
	void LateUpdate () {
	
		if(Input.touchCount > 0)
		{
			Touch touch = Input.GetTouch(0);
			if(touch.phase == TouchPhase.Moved)
			{
				if(touch.position.y > 150)
				{
					rot += (touch.deltaPosition.x / 2);

				}
			}
			else if(touch.phase == TouchPhase.Ended)
			{
				rot = 0;
			}
		
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(transform.eulerAngles.x, (transform.eulerAngles.y + rot) ,transform.eulerAngles.z), Time.deltaTime * 4);
		}
		else
		{
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(transform.eulerAngles.x, (transform.eulerAngles.y - 1),transform.eulerAngles.z), Time.deltaTime * 2);
		}
	
	}

}

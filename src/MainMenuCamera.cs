/*
 * Orbits the camera around target: a one-finger drag changes yaw x and pitch y, pitch stays within
 * its limits, and rotation and distance ease toward their goals each LateUpdate. Yaw is applied
 * relative to the target's heading on the first frame.
 */
using UnityEngine;

public class MainMenuCamera : MonoBehaviour {
	
	public Transform target;
	public float distance = 10.0f;
	
	public float xSpeed = 5.0f;
	public float ySpeed = 2.5f;
	
	public float distSpeed = 10.0f;
	
	public float yMinLimit = 20f;
	public float yMaxLimit = 80f;
	
	public  float distMinLimit = 5f;
	public  float distMaxLimit = 50f;
	
	public float orbitDamping = 4.0f;
	public float distDamping = 4.0f;
	
	private float initialAngle;
	
	private float x = 0.0f;
	private float y = 0.0f;
	public float  pinchSpeed;
	
	
	private float dist = 10.0f;
	private bool firsttime = true;
	
	// Use this for initialization
	void Start () {
		
		dist = distance;
		
		Vector3 angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;
		
		// Stops physics from turning the camera if it has a rigidbody.
		if (rigidbody)
			rigidbody.freezeRotation = true;
		
	}
	
	void Zoom(float i){
		distance = i;
	}
	
	void LateUpdate () {
		if (!target)
			return;
		
		if (firsttime)
		{
			// The target's yaw on the first frame, subtracted later so only turns made since then
			// add to the orbit.
			initialAngle = target.transform.eulerAngles.y;
			firsttime = false;
		}
		
		if (Input.touchCount > 0)
		{
			Touch touch = Input.GetTouch(0);
			
			if(touch.phase == TouchPhase.Moved)
			{
				x += touch.deltaPosition.x * xSpeed;
				y -= touch.deltaPosition.y * ySpeed;
			}
		}
		
		
		y = ClampAngle(y, yMinLimit, yMaxLimit);
		
		distance = Mathf.Clamp(distance, distMinLimit, distMaxLimit);
		
		dist = Mathf.Lerp(dist, distance, distDamping * Time.deltaTime);
		
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(y + target.transform.eulerAngles.x, x + target.transform.eulerAngles.y - initialAngle, 0), Time.deltaTime * orbitDamping);
		// Places the camera dist units back along its own facing, so target stays straight ahead
		// of it.
		transform.position = transform.rotation * new Vector3(0.0f, 0.0f, -dist) + target.position;
		
	}
	
	static float ClampAngle (float a, float min, float max)
	{
		
		// Loop round until max >= min
		while (max < min)
			max += 360f;
		// Loop round until a <= max
		while(a > max)
			a -= 360f;
		// Loop round until a >= min
		while(a < min)
			a += 360f;
		
		// If we're closer to max, then clamp to max, else clamp to min
		if (a > max) {
			// With limits 20 and 80 the midpoint is 50: 100 gives 50, below 180, and returns 80;
			// 350 wraps back to 350, gives 300 and returns 20.
			if (a - (max + min) * 0.5f < 180)
				return max;
			else
				return min;
		}
		
		// No need to clamp
		return a;
	}
	
}

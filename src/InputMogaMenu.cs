using UnityEngine;

/// <summary>
/// The menu's MOGA controller input; mogaFound is set once a controller is connected.
/// </summary>
public class InputMogaMenu : MonoBehaviour {

	public static bool mogaFound = false;
}

/*
 * Stores the last pressed state passed to UpdateInput as steering.
 */
using UnityEngine;

public class PlayerManager : MonoBehaviour {

	public bool steering;

	public void UpdateInput(bool pressed)
	{
		steering = pressed;
	}
}

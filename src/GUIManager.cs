/*
 * Holds the paused flag: ShowPause sets it, a Pause press toggles it.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour {

	public bool paused;

	public void ShowPause()
	{
		paused = true;
	}

	public void ButtonPressed(string name)
	{
		if(name == "Pause")
		{
			paused = !paused;
		}
	}
}

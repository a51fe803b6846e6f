/*
 * Counts exitMenuActivated's delay down each frame, showing the exit menu at zero; a delay of zero
 * or less changes nothing.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	public bool calledFromBackButton;
	public bool exitMenuShown;
	float exitMenuDelay;

	void Update () {
		if(exitMenuDelay > 0)
		{
			exitMenuDelay -= Time.deltaTime;
			exitMenuShown = exitMenuDelay <= 0;
		}
	}

	public void exitMenuActivated(float delay)
	{
		exitMenuDelay = delay;
	}
}

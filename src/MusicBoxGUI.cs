/*
 * Accumulates elapsed frame time in timer on every Update.
 */
using UnityEngine;

public class MusicBoxGUI : MonoBehaviour {

	public float timer;

	void Update () {
		timer += Time.deltaTime;
	}
}

// Plays the engine's part: builds the scene in code and runs a frame for each line of standard input.
using System;
using System.Reflection;
using UnityEngine;

static class Example {
	/// <summary>
	/// Update is private, so reflection calls it as the engine would; a type without one throws.
	/// </summary>
	static void Update(object o)
	{
		o.GetType().GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, null);
	}

	static void Main()
	{
		// The stub raycast hits whichever collider lies within 0.5 of the probed point.
		Transform pause = new Transform { name = "Pause", tag = "Button", position = new Vector3(1, 1) };
		Physics2D.colliders.Add(pause);
		Physics2D.colliders.Add(new Transform { tag = "Player", position = new Vector3(2, 3) });
		InputManager input = new InputManager { guiManager = new GUIManager(), playerManager = new PlayerManager(), mainMenu = new MainMenu(), musicBox = new MusicBoxGUI() };
		string line;
		while((line = Console.ReadLine()) != null)
		{
			// Line format: deltaTime, optional phase with x y [finger], optional esc; "0.1 began 1
			// 1 2" is a Began touch at (1,1) by finger 2.
			string[] f = line.Split(' ');
			Time.deltaTime = float.Parse(f[0]);
			Input.key = line.EndsWith(" esc") ? KeyCode.Escape : KeyCode.None;
			int i = Array.IndexOf(new[] { "down", "hold", "up", "began", "moved", "ended" }, f.Length > 3 ? f[1] : "");
			// i % 3 maps down/began to Began, hold/moved to Moved, up/ended to Ended; no phase
			// word gives null.
			Input.phase = i < 0 ? null : (TouchPhase)(i % 3);
			input.useTouch = i > 2;
			if(i >= 0)
			{
				Input.mousePosition = new Vector3(float.Parse(f[2]), float.Parse(f[3]));
				Input.finger = f.Length > 4 ? int.Parse(f[4]) : 0;
			}
			Update(input.musicBox);
			Update(input.mainMenu);
			Update(input);
			Console.WriteLine($"{input.guiManager.paused} {input.mainMenu.exitMenuShown} {input.playerManager.steering} {pause.position.y}");
		}
	}
}

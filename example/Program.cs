// The start: plays the Unity host's part for the level-selection screen only. It builds the
// screen as its scene holds it, runs a second of frames, then clicks each object named on the
// command line and runs 1.5 s of frames after each click.
using System;
using UnityEngine;
using UnityEngine.Advertisements;

static class Program
{
	static void Main (string[] args)
	{
		new GameObject ("Main Camera") { tag = "MainCamera" }.AddComponent<Camera> ();
		GameObject config = new GameObject ("GameConfig");
		config.AddComponent<UnityAdsExample> ();
		config.AddComponent<GameConfig> ();

		LeveSelection selection = new GameObject ("LevelSelection").AddComponent<LeveSelection> ();
		selection.Levels = new GameObject[50];
		selection.LevelLocked = new GameObject[50];
		for (int i = 0; i < 50; i++) {
			selection.Levels [i] = Button ("Level" + (i + 1));
			selection.LevelLocked [i] = new GameObject ("Locked" + (i + 1));
		}
		selection.LevelGroups = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			selection.LevelGroups [i] = new GameObject ("LevelGroup" + (i + 1));
		}
		selection.LevelGroups [5].transform.position = new Vector3 (-2f, 0f, 0f);
		selection.Buttons = new GameObject[] { Button ("FwdButton"), Button ("BwdButton") };

		EngineHost.Run (1f);
		int playable = Array.FindAll (selection.Levels, level => level.activeInHierarchy).Length;
		Console.WriteLine ("Playable levels: " + playable + " of 50");
		Console.WriteLine ("Ad shown: " + (Advertisement.shownCount > 0 ? "yes" : "no"));

		foreach (string name in args) {
			GameObject clicked = GameObject.Find (name);
			if (clicked == null) {
				Console.WriteLine (name + ": nothing clicked (no active object of that name)");
				continue;
			}
			EngineHost.Click (clicked);
			EngineHost.Run (1.5f);
			Console.WriteLine (name + ": LevelGroups[5] x " + selection.LevelGroups [5].transform.position.x
				+ ", loaded level \"" + Application.loadedLevelName + "\", currentlevel " + PlayerPrefs.GetInt ("currentlevel")
				+ ", _loadScene \"" + StaticVariables._loadScene + "\"");
		}
	}

	static GameObject Button (string name)
	{
		GameObject button = new GameObject (name);
		button.AddComponent<LevelSelectionClickEvent> ();
		return button;
	}
}

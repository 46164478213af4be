using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts the game afresh: the example's scene, the game's singletons as at launch, nothing approved
// by billing, and what the game prints captured.
public abstract class GameTest : IDisposable {

	protected readonly StringWriter output = new StringWriter ();
	protected readonly Host game;

	protected GameTest () {
		foreach (Type singleton in new[] { typeof (GameManager), typeof (GameIDs) })
			singleton.GetField ("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
		IABAndroid.approved.Clear ();
		AudioListener.volume = 1;
		Console.SetOut (output);
		game = new Host ();
	}

	public void Dispose () {
		foreach (GameObject obj in game.objects.Values)
			UnityEngine.Object.Destroy (obj);
	}

	protected void Send (string path, string message, int times = 1) {
		game.Run ("send " + path + " " + message + " " + times);
	}

	protected bool Active (string path) {
		return game [path].activeInHierarchy;
	}

	// Opens a screen as the flow would, and lets its scripts start.
	protected void Open (string path) {
		game [path].SetActive (true);
		game.Run ("wait 0.1");
	}
}

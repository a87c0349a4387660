using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a clear scene, empty PlayerPrefs and no ads, and loads its scene as the
// example does; a script's exception fails the test.
public abstract class GameTest : IDisposable
{
	protected GameTest()
	{
		Host.PrefsFile = Path.Combine(Path.GetTempPath(), "taxi-race-tests", "playerprefs.txt");
		Host.Clear();
		Host.ClearPrefs();
		AdNetworks.Reset();
		MenuManger.sound_bool = true;
		Menu1.isQuit = false;
	}

	public void Dispose() { Assert.Empty(Host.Errors); }

	protected static void Load(string scene, params string[] steps)
	{
		Scenes.Load(scene);
		Host.Frame();
		Run(steps);
	}

	protected static void Run(params string[] steps)
	{
		foreach (string step in steps) Program.Step(step.Split(':'));
	}

	protected static T Script<T>() where T : Component { return (T)UnityEngine.Object.FindObjectOfType(typeof(T)); }
	protected static GameObject Find(string name) { return Host.Objects.First(g => g.name == name); }
	protected static bool Active(string name) { return Find(name).activeInHierarchy; }
	protected static bool Drawn(string text) { return Host.Drawn.Any(d => d.text == text); }
}

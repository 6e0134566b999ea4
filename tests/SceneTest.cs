using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a scene fresh, with no saved preferences and a fixed seed, and keeps what it prints.</summary>
public abstract class SceneTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		UnityEngine.Random.InitState(7);
		Engine.LevelRequested = null;
	}

	protected void Load(string scene)
	{
		Assert.True(Scenes.Load(scene), "scene " + scene + " is not built");
	}

	protected static GameObject Find(string name)
	{
		GameObject go = GameObject.Find(name);
		Assert.True(go != null, "no active object " + name);
		return go;
	}

	/// <summary>The stock of all twenty tray slots: rewards add to it.</summary>
	protected static int Stock()
	{
		int stock = 0;
		for (int i = 1; i <= 20; i++) stock += PlayerPrefs.GetInt("Label" + i);
		return stock;
	}

	public void Dispose() { Console.SetOut(console); }
}

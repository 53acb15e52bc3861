using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh world and GameManager, boots the start as the console does, and
/// plays through its commands.
/// </summary>
public abstract class Play
{
	protected readonly List<string> log = new List<string>();

	protected Play()
	{
		Engine.Reset();
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Engine.Output = log.Add;
		Host.Boot();
	}

	protected static GameManager Game => GameManager.Instance;

	protected static void Run(params string[] lines)
	{
		foreach (string line in lines)
			Host.Run(line);
	}

	/// <summary>Loads a scene and runs a few frames, so that its Start has run.</summary>
	protected static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Run("wait 0.05");
	}

	protected static GameObject Obj(string name)
	{
		return Engine.Named(name);
	}

	protected static string ParentOf(string name)
	{
		return Obj(name).transform.parent?.name;
	}

	protected static void At(string name, float x, float y)
	{
		Vector3 p = Obj(name).transform.position;
		Assert.True(System.Math.Abs(p.x - x) < 0.02f && System.Math.Abs(p.y - y) < 0.02f, name + " is at " + p + ", not at " + x + ", " + y);
	}

	/// <summary>No exception, lost message or missing path was logged.</summary>
	protected void NoFaults()
	{
		Assert.DoesNotContain(log, l => l.Contains("Exception") || l.Contains("no receiver") || l.Contains("no path"));
	}
}

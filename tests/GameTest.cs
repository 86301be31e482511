using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps static state, so the tests run one at a time, each in a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds the example's scene, runs its first frame and captures what the game prints.
public abstract class GameTest : IDisposable
{
	protected readonly StringWriter output = new StringWriter();
	protected readonly MatchManagerScript game;

	protected GameTest()
	{
		Console.SetOut(output);
		game = Scene.Build();
		Engine.Step();
	}

	public void Dispose() { Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true }); }

	// A button press, as the example delivers it, followed by one frame.
	protected void Press(string method)
	{
		game.gameObject.SendMessage(method);
		Engine.Step();
	}

	protected static bool Shown(GameObject g) { return g.activeSelf; }
}

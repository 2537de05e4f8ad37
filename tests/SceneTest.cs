/*
 * Gives every scene test a fresh static engine, the scene builder and captured console output. It
 * also offers helpers to find components and to feed touches and clicks. Dispose puts back the
 * console writer that was replaced.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: each test starts from a reset engine, one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		Engine.Reset();
		Engine.BuildScene = Scenes.Build;
		Console.SetOut(output);
	}

	public void Dispose() { Console.SetOut(console); }

	protected string Output { get { return output.ToString(); } }

	protected static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	protected static void Touch(float x, float y, float seconds)
	{
		// The touch is held only while the engine runs for the given time. It is then cleared so
		// that later frames see no touch.
		Engine.touches.Add(new Touch { position = new Vector2(x, y) });
		Engine.Run(seconds);
		Engine.touches.Clear();
	}

	protected static void Click(float x, float y)
	{
		// A click lasts for one frame step.
		Engine.click = new Vector2(x, y);
		Engine.Step();
	}
}

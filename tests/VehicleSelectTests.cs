/*
 * Checks the vehicle select scene, where the next and previous buttons bring the chosen car to the
 * camera. Accepting saves the car's index and loads main_menu. The constructor loads the scene and
 * runs one frame before each test.
 */
using UnityEngine;
using Xunit;

public class VehicleSelectTests : SceneTest
{
	/// <summary>
	/// Screen positions of the next and previous buttons, which share one row.
	/// </summary>
	const float nextX = 760, previousX = 30, buttonY = 240;

	public VehicleSelectTests()
	{
		Engine.Load("VehicleSelect");
		Engine.Step();
	}

	static int Accept()
	{
		Click(300, 430);
		Assert.Equal("main_menu", Application.loadedLevelName);
		// The pref hangiaraba holds the index of the chosen car.
		return (int)Engine.prefs["hangiaraba"];
	}

	[Fact]
	public void ChosenCarComesToTheCameraAndTheOthersStandAside()
	{
		// The cars start spread along x. After one next and five seconds, Car1 sits near (0, 1)
		// and Car0 has moved left past −1.
		Assert.Equal(60, GameObject.Find("Car1").transform.position.x);
		Assert.Equal(90, GameObject.Find("Car2").transform.position.x);
		Click(nextX, buttonY);
		Engine.Run(5);
		var chosen = GameObject.Find("Car1").transform.position;
		Assert.InRange(chosen.x, -0.1f, 0.1f);
		Assert.InRange(chosen.y, 0.9f, 1.1f);
		Assert.True(GameObject.Find("Car0").transform.position.x < -1);
	}

	[Theory]
	[InlineData("n", 1)]
	[InlineData("nnn", 0)]
	[InlineData("p", 0)]
	public void NextWrapsAndPreviousStopsAtTheFirst(string steps, int chosen)
	{
		// Example: one next chooses 1, three nexts wrap back to 0, and previous from 0 stays at 0.
		foreach (var step in steps)
		{
			Click(step == 'n' ? nextX : previousX, buttonY);
			Engine.Run(1);
		}
		Assert.Equal(chosen, Accept());
	}

	[Fact]
	public void SecondClickWithinASecondIsIgnored()
	{
		Click(nextX, buttonY);
		// The second click comes in the next frame and is ignored, so the choice stays at 1.
		Click(nextX, buttonY);
		Assert.Equal(1, Accept());
	}

	[Fact]
	public void EscapeGoesHome()
	{
		// Escape held down for a single frame is enough to load anasayfa.
		Engine.keysDown.Add(KeyCode.Escape);
		Engine.Step();
		Assert.Equal("anasayfa", Application.loadedLevelName);
	}
}

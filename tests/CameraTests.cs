/*
 * Loads the Level and FreeCamera scenes through Engine and checks how SmoothFollow, MouseLookPlus
 * and MouseLookPlusx move and turn their cameras. Each test sets input directly in Engine's
 * collections, runs 0.02 s frames and reads the components' fields and transforms. Find and Touch
 * come from the SceneTest base.
 */
using UnityEngine;
using Xunit;

public class CameraTests : SceneTest
{
	static void Near(Vector3 expected, Vector3 actual)
	{
		// Two vectors count as equal when they differ by less than 0.01 in length.
		Assert.True(Length(expected - actual) < 0.01f, "expected " + expected + ", was " + actual);
	}

	static float Length(Vector3 v) { return System.MathF.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z); }

	SmoothFollow Follow()
	{
		// "Level_4" goes to Scenes.Level through the "Level" prefix.
		Engine.Load("Level_4");
		return Find<SmoothFollow>("Main Camera");
	}

	[Fact]
	public void FollowCameraSettlesBehindTheTruckLookingAtIt()
	{
		var follow = Follow();
		// With the truck turned 180 degrees, behind it is +z, so the camera should settle at (0,
		// 5, 10) and look along (0, -5, -10) normalised, about (0, -0.447, -0.894).
		follow.target.rotation = Quaternion.Euler(0, 180, 0);
		Engine.Run(8);
		Near(new Vector3(0, 5, 10), follow.transform.position);
		Near(new Vector3(0, -5, -10) * (1 / Length(new Vector3(0, -5, -10))), follow.transform.forward);
	}

	[Fact]
	public void HorizontalInputSwingsTheFollowHeading()
	{
		var follow = Follow();
		follow.turnFromInput = 90;
		Engine.axes["Horizontal"] = 1;
		Engine.Run(8);
		// A 90-degree swing moves the (0, 5, 10) spot behind the truck to (-10, 5, 0).
		Near(new Vector3(-10, 5, 0), follow.transform.position);
	}

	[Fact]
	public void FollowCameraWithNoTargetStays()
	{
		var follow = Follow();
		follow.target = null;
		Engine.Run(1);
		Near(new Vector3(0, 5, -10), follow.transform.position);
	}

	[Fact]
	public void UpperTouchRaisesTheCameraAndMiddleTouchLowersIt()
	{
		var follow = Follow();
		follow.distance = 1.05f;
		// At 800 by 480, y 400 is in the upper part of the screen; the touch is held for one
		// second.
		Touch(600, 400, 1);
		Assert.InRange(follow.height, 8, 8.11f);
		Assert.InRange(follow.distance, 0.94f, 0.96f);
		follow.height = 2;
		follow.distance = 5.55f;
		Touch(600, 250, 1);
		Assert.InRange(follow.height, 0.89f, 1.01f);
		Assert.InRange(follow.distance, 6, 6.06f);
	}

	[Fact]
	public void MouseLookFliesAlongItsFacingWhileTheButtonIsHeld()
	{
		Engine.Load("FreeCamera");
		var look = Find<MouseLookPlus>("MouseLookCamera");
		var start = look.transform.position;
		Engine.axes["Vertical"] = 1;
		Engine.Run(0.5f);
		// Without the mouse button held, Vertical input moves nothing in 0.5 s.
		Near(start, look.transform.position);
		Assert.True(look.rigidbody.freezeRotation);
		Engine.mouseHeld = true;
		Engine.Run(1);
		// After one second held, the speed has reached its maximum exactly.
		Assert.Equal(look.MaxSpeedY, look.SpeedY);
		var moved = look.transform.position - start;
		Assert.True(moved.z > 100);
		Near(look.transform.forward, moved * (1 / Length(moved)));
	}

	[Fact]
	public void MouseLookXFliesWhileTheButtonIsHeld()
	{
		Engine.Load("FreeCamera");
		var look = Find<MouseLookPlusx>("MouseLookCameraX");
		Engine.axes["Vertical"] = 1;
		Engine.mouseHeld = true;
		Engine.Run(1);
		Assert.Equal(look.MaxSpeedY, look.SpeedY);
		Assert.True(look.transform.position.z > 100);
	}

	[Fact]
	public void SingleAxisMouseLookTurnsAfterItsSpeedFellToZero()
	{
		Engine.Load("FreeCamera");
		var look = Find<MouseLookPlus>("MouseLookCamera");
		var lookX = Find<MouseLookPlusx>("MouseLookCameraX");
		look.Axis = Axes.MouseX;
		lookX.Axis = Axes.MouseY;
		Engine.axes["Horizontal"] = Engine.axes["Vertical"] = 1;
		Engine.mouseHeld = true;
		Engine.Run(1);
		Engine.axes["Horizontal"] = Engine.axes["Vertical"] = 0;
		Engine.mouseHeld = false;
		Engine.Run(0.5f);
		Engine.axes["Mouse X"] = Engine.axes["Mouse Y"] = 1;
		Engine.mouseHeld = true;
		// A single frame with both mouse axes at 1 is expected to turn each camera to 11.
		Engine.Step();
		Assert.Equal(11, look.rotationX);
		Assert.Equal(11, lookX.rotationY);
	}

	/// <summary>
	/// Each row gives a start height and the height it is expected to become after one frame, 50
	/// becoming 100 and 3000 becoming 2000.
	/// </summary>
	[Theory]
	[InlineData(50, 100)]
	[InlineData(3000, 2000)]
	public void MouseLookKeepsItsHeight(float height, float kept)
	{
		Engine.Load("FreeCamera");
		var look = Find<MouseLookPlus>("MouseLookCamera");
		look.transform.position = new Vector3(0, height, 0);
		Engine.mouseHeld = true;
		Engine.Step();
		Assert.Equal(kept, look.transform.position.y);
	}

	[Fact]
	public void QTurnsTheYaw()
	{
		Engine.Load("FreeCamera");
		var look = Find<MouseLookPlus>("MouseLookCamera");
		Engine.mouseHeld = true;
		Engine.keysHeld.Add(KeyCode.Q);
		Engine.Run(1);
		Assert.Equal(-24, look.rotationX);
		// Holding Q for 50 frames gives rotationX -24, while the transform's yaw reads back in the
		// 0..360 form of eulerAngles.
		Assert.InRange(look.transform.eulerAngles.y, 336.4f, 336.6f);
	}
}

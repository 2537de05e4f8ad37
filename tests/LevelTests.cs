/*
 * Loads level scenes through the test engine and checks how the LevelManager counts down, ends the
 * game, scores a win and handles the back key. Each test loads a scene and moves time forward with
 * Step or Run. It then reads labels, GUI objects and saved prefs. Messages sent by name through
 * SendMessage reach the same handlers that other objects in the scene would call.
 */
using System;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	/// <summary>
	/// Loads the scene and returns its LevelManager. Prefs saved earlier in the same test survive
	/// the load, which the replay test relies on.
	/// </summary>
	LevelManager Level(string scene)
	{
		Engine.Load(scene);
		return Find<LevelManager>("LevelManager");
	}

	[Fact]
	public void ClockTicksEachSecondThenTimesOut()
	{
		var manager = Level("Level_4");
		// Time is set before the first frame. At 0.98 s the label still shows the scene's 30, and
		// the next step shows 1, counted down from the 2 set here; one more second reaches zero
		// and times out.
		manager.time = 2;
		Engine.Run(0.98f);
		Assert.Equal("30", manager.TimerLabel.text);
		Engine.Step();
		Assert.Equal("1", manager.TimerLabel.text);
		Engine.Run(1);
		Assert.Equal("Time Out!", manager.resultLabel.text);
		Assert.True(manager.GUIResults.active);
		Assert.False(manager.GUIGameControls.active);
		Assert.False(manager.GUIButtonNextLevel.active);
		Assert.True(LevelManager.gameEnded);
		// Time stays at 0 two seconds after the time-out, so the clock does not run past the end.
		Engine.Run(2);
		Assert.Equal(0, manager.time);
	}

	[Fact]
	public void GameOverFromACallerShowsItsReason()
	{
		var manager = Level("Level_4");
		// One frame runs before the message is sent.
		Engine.Step();
		GameObject.Find("LevelManager").SendMessage("GameOver", "Crashed!");
		Assert.Equal("Crashed!", manager.resultLabel.text);
		Assert.True(manager.GUIResults.active);
		Assert.False(manager.GUIButtonNextLevel.active);
		Assert.True(LevelManager.gameEnded);
	}

	[Fact]
	public void StopClockPausesAndStartClockResumes()
	{
		var manager = Level("Level_4");
		Engine.Step();
		GameObject.Find("LevelManager").SendMessage("StopClock");
		Engine.Run(2);
		Assert.Equal(30, manager.time);
		GameObject.Find("LevelManager").SendMessage("StartClock");
		Engine.Run(1);
		Assert.Equal(29, manager.time);
	}

	[Theory]
	[InlineData(20, "3", "Excellent!")]
	[InlineData(10, "2", "Good job!")]
	[InlineData(9, "1", "Could be better...")]
	public void WinGivesStarsBySecondsLeftAndUnlocksTheNextLevel(int secondsLeft, string stars, string label)
	{
		var manager = Level("Level_4");
		// Example: 20 seconds left saves 3 stars, 10 saves 2 and 9 saves 1. The key level4star and
		// the unlock key level5 both come from the scene's number 4.
		manager.time = secondsLeft;
		Engine.Step();
		GameObject.Find("LevelManager").SendMessage("Win");
		// Time is unchanged two seconds after Win, which shows that Win stops the clock.
		Engine.Run(2);
		Assert.Equal(secondsLeft, manager.time);
		Assert.Equal(stars, Engine.prefs["level4star"]);
		Assert.Equal(label, manager.resultLabel.text);
		Assert.Equal("Stars_" + stars, manager.starsResult.texture.name);
		Assert.Equal("unlocked", Engine.prefs["level5"]);
		Assert.True(manager.GUIResults.active && manager.GUIButtonNextLevel.active);
		Assert.False(manager.GUIGameControls.active);
	}

	[Fact]
	public void ReplayWithFewerStarsKeepsTheBestSaved()
	{
		// The first win, at the scene's starting time, saves 3 stars. The later 9-second win shows
		// its own label but leaves that best score saved.
		Level("Level_4").Win();
		var manager = Level("Level_4");
		manager.time = 9;
		manager.Win();
		Assert.Equal("Could be better...", manager.resultLabel.text);
		Assert.Equal("3", Engine.prefs["level4star"]);
	}

	[Fact]
	public void WinningTheLastLevelHidesTheNextLevelButton()
	{
		// Level_30 counts as the last level, so no level31 key is written.
		var manager = Level("Level_30");
		Engine.Step();
		manager.Win();
		Assert.Equal("You've unlocked all levels!", manager.resultLabel.text);
		Assert.False(manager.GUIButtonNextLevel.active);
		Assert.Equal("3", Engine.prefs["level30star"]);
		Assert.False(Engine.prefs.ContainsKey("level31"));
	}

	[Fact]
	public void WinInASceneWithNoLevelNumberThrowsBeforeSaving()
	{
		var manager = Level("Level");
		Engine.Step();
		// The scene name has no number after it, and Win throws before any pref is written.
		Assert.Throws<IndexOutOfRangeException>(() => manager.Win());
		Assert.Empty(Engine.prefs);
	}

	[Fact]
	public void BackKeyOnAndroidAsksBeforeGoingHome()
	{
		Level("Level_4");
		Application.platform = RuntimePlatform.Android;
		// The width is fixed so that the dialog's box font size can be checked as 40.
		Screen.width = 1600;
		Engine.keysHeld.Add(KeyCode.Escape);
		Engine.Step();
		// The key is released after one frame, and the dialog stays open until a button is
		// clicked.
		Engine.keysHeld.Clear();
		Assert.Contains(Engine.drawn, d => d.text == "\nARE YOU SURE YOU WANT TO\n MAIN GAME ?");
		Assert.Equal(40, GUI.skin.box.fontSize);
		var yes = Engine.drawn.Find(d => d.text == "YES").rect;
		var no = Engine.drawn.Find(d => d.text == "NO").rect;
		Click(no.x + 1, no.y + 1);
		// After NO, nothing is drawn on the next frame. Escape is then held again to reopen the
		// dialog.
		Engine.Step();
		Assert.Empty(Engine.drawn);
		Engine.keysHeld.Add(KeyCode.Escape);
		Engine.Step();
		Click(yes.x + 1, yes.y + 1);
		// YES stores carpmacar as 1 and loads anasayfa.
		Assert.Equal(1, Engine.prefs["carpmacar"]);
		Assert.Equal("anasayfa", Application.loadedLevelName);
	}

	[Fact]
	public void BackKeyOffAndroidOpensNothing()
	{
		Level("Level_4");
		// Off Android, holding Escape for a tenth of a second draws nothing.
		Engine.keysHeld.Add(KeyCode.Escape);
		Engine.Run(0.1f);
		Assert.Empty(Engine.drawn);
	}

	[Fact]
	public void LoadingSceneLoadsTheChosenLevel()
	{
		// The Loading scene reads this static field to pick the scene it loads.
		GameManager.levelToLoad = "Level_7";
		Engine.Load("Loading");
		Engine.Step();
		Assert.Equal("Level_7", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("LevelManager"));
	}
}

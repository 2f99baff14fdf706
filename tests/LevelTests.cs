/*
 * Plays whole levels through the typed commands and checks the level rules: the cubes a level
 * needs, the result screen, unlocking and the level toolbar. Each test starts from a fresh Session
 * with no saved settings. Build indexes 9 to 68 hold the level scenes scene11 to scene70, so a
 * level's index is two below the number in its name. Time is counted in frames of 0.1 s, so "wait
 * 1.8" is 18 frames.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Session
{
	[Fact]
	public void ALevelIsCompletedTwoSecondsAfterItsRedCubesLand()
	{
		string played = At(9, "click BlueCube1", "look");
		Assert.Contains("sound: xplode\nvibrate\n", played);
		Assert.Contains("Bluestars(Clone)", played);
		// The first "gamecontroller" in this output is in the look listing, so the scene11 line
		// printed on load is skipped and only the objects still alive after the tap are checked.
		Assert.DoesNotContain("BlueCube1", played.Substring(played.IndexOf("gamecontroller")));
		// The fall is 1 frame and the wait is 18 more, so 1.9 s have passed and only the landing
		// sound has been printed.
		Assert.Equal("sound: collide\n", Type("fall RedCube1", "wait 1.8"));
		// One more frame makes 20 frames, which is 2.0 s, and the result scene opens.
		Assert.StartsWith("LevelComplete:", Type("wait 0.1"));
		Assert.True(gc.isLevelPassed);
	}

	[Fact]
	public void AGreenCubeLandingFailsTheLevel()
	{
		// Index 13 is scene15, which needs two red cubes, so one landing and 3 s of waiting must
		// not finish it.
		Assert.DoesNotContain("LevelComplete", At(13, "fall RedCube1", "wait 3"));
		Assert.Contains("\"Level Failed\"", Type("fall GreenCube", "look"));
	}

	[Theory]
	[InlineData(9, 1)]
	[InlineData(13, 2)]
	[InlineData(19, 3)]
	[InlineData(54, 4)]
	[InlineData(52, 5)]
	public void EachLevelNeedsItsRedCubes(int level, int need)
	{
		// The count is read after the one frame that At plays, so the level's Start has already
		// run.
		At(level);
		Assert.Equal(need, gc.numberOfRedCube);
	}

	[Fact]
	public void ResultScreenShowsTheResultInItsColour()
	{
		string passed = At(9, "fall RedCube1", "wait 2", "look");
		Assert.Contains("Text \"Level Completed\" " + Color.yellow, passed);
		Assert.Contains("\nNext\n", passed);
		string failed = At(9, "fall GreenCube", "look");
		Assert.Contains("Text \"Level Failed\" " + Color.red, failed);
	}

	[Fact]
	public void NextOpensTheNextLevel()
	{
		Assert.Contains("scene12:", At(9, "fall RedCube1", "wait 2", "click Next"));
	}

	[Fact]
	public void NextIsShownAfterAFailedLevelOnlyWhenTheNextIsUnlocked()
	{
		Assert.Contains("\nNext\n", At(9, "fall GreenCube", "look"));
		Assert.Contains("scene12:", Type("click Next"));
		// Index 28 is scene30, the twentieth and last level of mode one. With mode two still
		// locked, Next is drawn hidden and tapping it does nothing.
		Assert.Contains("Next hidden", At(28, "fall GreenCube", "look"));
		Assert.Equal("", Type("click Next", "wait 1"));
		At(6);
		// The key is written after a fresh start and before mode two is entered, so its first
		// level is played with a later level already unlocked.
		PlayerPrefs.SetInt(gamecontroller.kUnLockedForModeTwoLastLevel, 2);
		Assert.Contains("\nNext\n", Type("click BlueMenuMedium", "wait 1.5", "click Level1", "wait 1", "fall GreenCube", "look"));
	}

	[Fact]
	public void NextAfterAModesLastLevelOpensTheNextMode()
	{
		// scene30 needs two red cubes. Next from its result screen goes to the difficulty menu and
		// moves the mode to two.
		Assert.Contains("scene6:", At(28, "fall RedCube1", "fall RedCube2", "wait 2", "click Next"));
		Assert.Equal(2, gc.currentMode);
	}

	[Fact]
	public void ReplayOpensTheSameLevelAgain()
	{
		Assert.Contains("scene15:", At(13, "fall GreenCube", "click Replay"));
	}

	[Theory]
	[InlineData("Back", "scene6:")]
	[InlineData("Restart", "\"Level Failed\"")]
	[InlineData("Main Menu", "scene1:")]
	public void LevelToolbarButtons(string label, string opens)
	{
		// press works through GUI.Button, which in this session is true only for the label pressed
		// in that frame. Restart is expected to show the failed result.
		Assert.Contains(opens, At(9, "press " + label, "look"));
	}

	[Theory]
	[InlineData(1, 9, "UnLockedForModeOneLastLevel", 3)]
	[InlineData(1, 15, "UnLockedForModeOneLastLevel", 7)]
	[InlineData(2, 35, "UnLockedForModeTwoLastLevel", 7)]
	[InlineData(3, 55, "UnLockedForModeThreeLastLevel", 7)]
	public void EnteringALevelUnlocksItForItsModeAndSavesIt(int mode, int level, string key, int unlocked)
	{
		// Play starts at scene0, so the mode can be set before the level is loaded. The one frame
		// of "wait 0.1" then performs the load.
		Play();
		gc.currentMode = mode;
		Application.LoadLevel(level);
		Type("wait 0.1");
		Assert.Equal(unlocked, PlayerPrefs.GetInt(key));
		// savedlevel is expected to be the build index plus one, so index 9 gives 10.
		Assert.Equal(level + 1, PlayerPrefs.GetInt("savedlevel"));
	}

	[Fact]
	public void BackKeyQuitsTheMenusAndLeavesALevelForTheLevelMenu()
	{
		At(1);
		Assert.Equal("quit\n", Type("back"));
		At(9);
		Assert.StartsWith("scene7:", Type("back"));
		At(8);
		// Index 8 is the result screen. The back key there prints nothing and loads nothing.
		Assert.Equal("", Type("back"));
	}

	[Fact]
	public void ResultToolbarDrawsTheNextAndReplayButtons()
	{
		// The toolbar's buttons have empty labels, so the GUI stub lists them by their background
		// texture names in brackets.
		Assert.EndsWith("buttons: [next], [replay]\n", At(8, "look"));
	}
}

/*
 * Checks the menu scenes by tapping their cubes and buttons and reading what is printed. It covers
 * the delay before a scene opens, the difficulty mode, the options toggles and how they persist
 * through PlayerPrefs.txt between starts. Every test begins from a fresh Session with no saved
 * settings.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Session
{
	[Fact]
	public void MenuCubeOpensItsSceneASecondAfterTheTapAndOnlyOnce()
	{
		// Tap, look, the second tap and the 0.7 s wait come to 10 frames, which is 1.0 s. scene1
		// must not have opened yet, and the second tap must give no second explosion.
		string tapped = Play("click BlueMenuContinue", "look", "click BlueMenuContinue", "wait 0.7");
		Assert.Equal(1, Count(tapped, "sound: xplode"));
		Assert.Contains("BlueMenuContinue hidden", tapped);
		Assert.Contains("BackText hidden", tapped);
		Assert.Contains("Bluestars(Clone)", tapped);
		Assert.DoesNotContain("scene1", tapped);
		// scene1 must then open exactly once over the next 11 frames.
		Assert.Equal(1, Count(Type("wait 0.1", "wait 1"), "scene1:"));
	}

	[Theory]
	[InlineData(1, "BlueMenuPlay", "scene6", 1)]
	[InlineData(1, "BlueMenuOptions", "scene2", 1)]
	[InlineData(1, "BlueMenuAbout", "scene3", 1)]
	[InlineData(3, "MenuCubeProduct", "scene4", 2)]
	[InlineData(3, "MenuCubeCompany", "scene5", 2)]
	[InlineData(3, "BackAbout", "scene1", 1)]
	[InlineData(6, "BackMode", "scene1", 1)]
	[InlineData(6, "BlueMenuEasy", "scene7", 1)]
	[InlineData(6, "BlueMenuExpert", "scene7", 3)]
	public void EachMenuCubeOpensItsScene(int scene, string cube, string opens, int mode)
	{
		// The mode column is the mode expected after the tap. The Expert cube sets 3, while the
		// other menu cubes leave it as it was.
		Assert.Contains(opens + ":", At(scene, "click " + cube, "wait 1"));
		Assert.Equal(mode, gc.currentMode);
	}

	[Fact]
	public void DifficultySetsTheModeOfTheLevelMenu()
	{
		Assert.Contains("scene7:", At(6, "click BlueMenuMedium", "wait 1"));
		Assert.Equal(2, gc.currentMode);
		// Level buttons load their scene at once, with no wait. In mode two Level1 is scene31,
		// which is build index 29.
		Assert.Contains("scene31:", Type("click Level1"));
	}

	[Fact]
	public void SceneButtonSoundsOnHoverAndReleaseAndQuits()
	{
		At(1);
		Assert.Equal("sound: hover\nsound: beep\nquit\n", Type("hover Quit", "click Quit"));
		// After quit, Command returns false for any further command.
		Assert.False(Game.Command("wait 1"));
	}

	[Fact]
	public void HomeGoesBackToTheMainMenu()
	{
		Assert.Contains("scene1:", At(4, "click Home"));
	}

	[Fact]
	public void SoundIsToggledSavedAndShownAgainAtTheNextStart()
	{
		// Sound is on after a fresh start, so one tap turns it off. The SoundCube shows the red
		// material and 0 is stored.
		string options = At(2, "click BlueMenuSound", "look");
		Assert.Contains("SoundCube red", options);
		Assert.Contains("VibrationCube green", options);
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Contains("scene1:", Type("click BackOptions"));
		Assert.DoesNotContain("sound:", Type("click BlueMenuPlay"));
		// Game.Start does not clear PlayerPrefs, unlike Play, so the saved 0 must show again on
		// the options screen.
		Game.Start();
		Application.LoadLevel(2);
		Assert.Contains("SoundCube red", Type("wait 0.1", "look"));
	}

	[Fact]
	public void VibrationTogglesBothWaysAndSteersTheGame()
	{
		At(2, "click BlueMenuVibration");
		Assert.False(gc.isVibrationOn);
		Application.LoadLevel(9);
		// With vibration off, a burst in a level must print no "vibrate".
		Assert.DoesNotContain("vibrate", Type("wait 0.1", "click BlueCube1"));
		Application.LoadLevel(2);
		Assert.Contains("VibrationCube green", Type("wait 0.1", "click BlueMenuVibration", "look"));
		Assert.Equal(1, PlayerPrefs.GetInt("vibration"));
	}
}

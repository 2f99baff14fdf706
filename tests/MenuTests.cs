using Xunit;

public class MenuTests : Session
{
	[Fact]
	public void MenuCubeOpensItsSceneASecondAfterTheTapAndOnlyOnce()
	{
		string tapped = Play("click BlueMenuContinue", "look", "click BlueMenuContinue", "wait 0.7");
		Assert.Equal(1, Count(tapped, "sound: xplode"));
		Assert.Contains("BlueMenuContinue hidden", tapped);
		Assert.Contains("BackText hidden", tapped);
		Assert.Contains("Bluestars(Clone)", tapped);
		Assert.DoesNotContain("scene1", tapped);
		Assert.Equal(1, Count(Type("wait 0.1", "wait 1"), "scene1:"));
	}
}

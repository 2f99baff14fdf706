/*
 * Checks the share button and the ad timing. It covers the escaped feed link, the banner's
 * thirty-second cycle, the ad callbacks, and the full-screen ad on every fourth result screen.
 */
using Xunit;

public class ShareAndAdsTests : Session
{
	const string Banner = "ad: banner created at BottomCenter\nad: banner shown\n";
	const string Release = "ad: banner hidden\nad: banner released\n";

	[Fact]
	public void ShareOpensTheFeedDialogWithEverythingEscaped()
	{
		At(1);
		Assert.Equal("open http://www.facebook.com/dialog/feed?app_id=YOUR_FACEBOOK_APP_ID"
			+ "&link=http%3A%2F%2Fstudio.example%2Fwebsite%2FProduct_AngryCubes.php"
			+ "&picture=http%3A%2F%2Fassets.example%2FAndroid%2Ficon_256.png&name=Angry+Cubes"
			+ "&caption=Angry+Cubes+3D+Puzzle&description=Enjoy+Angry+Cubes(3D)+for+Andriod%2CIOS+and+Windows+Phone."
			+ "It+is+quite+a+entertaining+3D+game.You+can+download+it+Here+-+https%3A%2F%2F"
			+ "&redirect_uri=http%3A%2F%2Fwww.studio.example\n", Type("click Share"));
	}

	[Fact]
	public void ABannerShowsWithTheMainMenuAndEveryThirtySeconds()
	{
		Assert.EndsWith(Banner, At(1));
		// "wait 29.9" is 299 frames, one short of the banner's thirty seconds.
		Assert.Equal("", Type("wait 29.9"));
		// These 350 frames pass the 30 s and 60 s marks, giving two hide-and-show cycles.
		Assert.Equal(Release + Banner + Release + Banner, Type("wait 35"));
	}

	[Fact]
	public void AdCallbacksSteerTheBanner()
	{
		At(1);
		// The callbacks are called outside any frame, so Type with no lines collects only what
		// they printed.
		gc.UserClickedInTheAd("Banner");
		Assert.Equal(Release, Type());
		gc.AdDidFail("Banner");
		Assert.Equal(Banner, Type("wait 30"));
	}

	[Fact]
	public void EveryFourthResultScreenShowsAFullScreenAd()
	{
		string[] again = { "press Restart", "click Replay" };
		// Each Restart-and-Replay pair shows one result screen, so three pairs show three screens
		// and the fourth shows the ad.
		Assert.DoesNotContain("full-screen", At(9, [.. again, .. again, .. again]));
		Assert.Equal(1, Count(Type(again), "ad: full-screen ad shown"));
	}
}

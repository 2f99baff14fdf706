// Stand-in for the RevMob ad SDK (not RevMob): there is no ad network here. It prints what it would
// show, and reports each shown ad back to the listener object by name, as the SDK does.
using System;
using System.Collections.Generic;
using UnityEngine;

// the SDK calls its listener's callbacks by message name (AdDisplayed, AdDidFail, ...)
public interface IRevMobListener
{
}

public class RevMobBanner
{
}

public class RevMob
{
	public enum Position
	{
		BottomCenter
	}

	string listener;

	public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName)
	{
		// appIds are ignored here, while the real SDK starts its session with them.
		return new RevMob { listener = gameObjectName };
	}

	public RevMobBanner CreateBanner(Position position, int x, int y, int width, int height)
	{
		Console.WriteLine("ad: banner created at " + position);
		return new RevMobBanner();
	}

	public void ShowBanner()
	{
		Console.WriteLine("ad: banner shown");
		Displayed("Banner");
	}

	public void HideBanner()
	{
		Console.WriteLine("ad: banner hidden");
	}

	public void ReleaseBanner()
	{
		Console.WriteLine("ad: banner released");
	}

	public void ShowFullscreen()
	{
		Console.WriteLine("ad: full-screen ad shown");
		Displayed("Fullscreen");
	}

	void Displayed(string adType)
	{
		GameObject.Find(listener).SendMessage("AdDisplayed", adType);
	}
}

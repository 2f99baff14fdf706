using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// plays the game through play/ as a user types, from a new start with no saved settings
public abstract class Session
{
	StringWriter output;

	protected static gamecontroller gc { get { return gamecontroller.getInstance(); } }

	protected string Play(params string[] lines)
	{
		// This resets the PlayerPrefs file shared by all tests. That file and Host's static state
		// are why tests run one at a time.
		PlayerPrefs.DeleteAll();
		Console.SetOut(output = new StringWriter());
		Game.Start();
		return Type(lines);
	}

	// opens the scene of that build index, as the scripts do, then types
	protected string At(int index, params string[] lines)
	{
		Play();
		Application.LoadLevel(index);
		// One 0.1 s frame carries out the load that LoadLevel only queued.
		return Type(["wait 0.1", .. lines]);
	}

	// what the lines print, with anything printed since the last call
	protected string Type(params string[] lines)
	{
		foreach (string line in lines)
		{
			Game.Command(line);
		}
		string typed = output.ToString();
		// Cleared so that the next call returns only new output.
		output.GetStringBuilder().Clear();
		return typed;
	}

	protected static int Count(string text, string part)
	{
		return text.Split(part).Length - 1;
	}
}

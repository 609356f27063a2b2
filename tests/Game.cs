/*
 * Starts a fresh game for each test and drives it: the constructor captures the console and starts
 * Host, Run sends text commands and returns only what they printed, and the path helpers read the
 * scene. ToPlay, ToTable and ToFinal each play the one before them, then their own steps.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the example's game anew and plays it with the example's commands.</summary>
public abstract class Game
{
	readonly StringWriter log = new StringWriter();

	protected Game()
	{
		// The console is redirected before Host.Start so that start-up output lands in Log;
		// because the console is shared, tests run one at a time.
		Console.SetOut(log);
		Host.Start();
	}

	/// <summary>Runs the commands; returns what the game printed meanwhile.</summary>
	protected string Run(params string[] commands)
	{
		int start = log.ToString().Length;
		foreach (string command in commands)
			Host.Run(command);
		return log.ToString().Substring(start);
	}

	protected string Log { get { return log.ToString(); } }

	protected static GameObject At(string path)
	{
		return Engine.Find(path);
	}

	protected static bool Shown(string path)
	{
		return Engine.Find(path).activeInHierarchy;
	}

	protected static bool Clickable(string path)
	{
		return Shown(path) && At(path).GetComponent<BoxCollider>().enabled;
	}

	protected static string Texture(string path)
	{
		return At(path).GetComponent<UIWidget>().mainTexture?.name;
	}

	protected void ToPlay()
	{
		Run("click Home/btnPlay", "click Bread/1", "click Meat/2", "click Fry/btnPan", "click Fry/btnOil", "click Fry/btnItem",
			"click Fry/btnOn", "wait 12", "click Fry/btnOff", "click Fry/btnNext");
	}

	protected void ToTable()
	{
		ToPlay();
		Run("drop Play/Scroll/XTras/Grid/1", "click Play/Sandwich/Side", "wait 1", "click Play/btnNext");
	}

	protected void ToFinal()
	{
		ToTable();
		Run("click SemiFinal/base/btnBGS", "click SemiFinal/popup/ppBGS/1", "click SemiFinal/btnNext");
	}
}

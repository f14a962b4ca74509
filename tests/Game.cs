using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh world for each test, played through the example's scenes and commands.</summary>
public abstract class Game
{
	protected Game() => NewWorld();

	protected static void NewWorld()
	{
		Console.SetError(TextWriter.Null);
		Engine.Reset();
		gameStorage.staticScore = 0;
		gameStorage.activeGame = true;
		gameStorage.globalSpeed = 0;
		menuStorage.switchNum = 1;
	}

	protected static void Run(params string[] commands)
	{
		foreach (var command in commands) Player.Run(command);
	}

	protected static GameObject Find(string name) => Player.Find(name);
	protected static bool Shown(string name) => Find(name).activeInHierarchy;
	protected static string Text(string name) => Find(name).GetComponent<TextMesh>().text;
	protected static string Clip(string name) => Find(name).GetComponent<Animation>().lastClip;
	protected static string Scene => Application.loadedLevelName;
	protected static float Z(string name) => Find(name).transform.eulerAngles.z;

	/// <summary>What the commands write to standard output.</summary>
	protected static string Output(params string[] commands)
	{
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		try { Run(commands); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}

	/// <summary>Starts the player past the first-run tutorial and opens the Menu from Splash.</summary>
	protected static void OpenMenu()
	{
		PlayerPrefs.SetInt("firstTimeMenu", 1);
		Player.Start();
		Run("tap Play", "wait 2.1");
	}

	/// <summary>Steps the picker with Right (or Left for 5 and 6) to the level and taps Prisma.</summary>
	protected static void OpenLevel(int level)
	{
		if (Scene != "Menu") OpenMenu();
		var steps = level <= 4 ? Enumerable.Repeat("tap Right", level - 1) : Enumerable.Repeat("tap Left", 7 - level);
		foreach (var step in steps) Run(step, "wait 1.6");
		Run("tap Prisma");
	}

	/// <summary>Waits for a triangle that can still hit, then hits the side with it.</summary>
	protected static void Hit(string side)
	{
		for (int i = 0; i < 200 && !(Newest("Triangle(Clone)")?.GetComponent<Collider>() is Collider c && c.enabled); i++)
			Engine.Step();
		Run("hit " + side);
	}

	protected static GameObject Newest(string name) => Engine.Objects.LastOrDefault(o => o.name == name && o.activeInHierarchy);
}

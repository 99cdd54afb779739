using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Level, PlayerPrefs, Time and the console are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with nothing saved, drives the example's scenes as a player would and reads
/// the objects and what the stand-ins print.
/// </summary>
public abstract class PlayerTest
{
	readonly StringWriter console = new StringWriter();

	protected PlayerTest()
	{
		PlayerPrefs.DeleteAll();
		Level.loadGame = Level.showads = Level.loadingmap = Level.entrypoint = 0;
		Level.savegame = Level.spawnpoint = false;
		InputMogaMenu.mogaFound = false;
		Input.touches = new Touch[0];
		Screen.width = 800;
		Screen.height = 480;
		Application.quitting = false;
		Console.SetOut(console);
	}

	protected static void Run(params string[] lines)
	{
		foreach (string line in lines) Player.Run(line);
	}

	protected static void LoadMenu()
	{
		Player.Load("MainMenu");
		Player.Frames(1);
	}

	protected static T Get<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static MainMenu Menu { get { return Get<MainMenu>("MainMenu"); } }

	protected static string[] OpenPanels
	{
		get
		{
			return typeof(MainMenu).GetFields().Where(f => f.FieldType == typeof(GameObject) && ((GameObject)f.GetValue(Menu)).activeSelf).Select(f => f.Name).ToArray();
		}
	}

	protected string[] Printed { get { return console.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries); } }
}

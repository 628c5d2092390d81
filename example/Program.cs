// The start: the host's part of the engine. It declares the build's scenes, loads Start, turns
// typed lines into input and prints what the game shows.
using System;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// BuildLevel picks a hint by (number - 1) % 2. Levels 1, 3 and 5 get the first hint and levels
	/// 2 and 4 the second.
	/// </summary>
	private static readonly string[] m_Hints = { "Walk to the right.", "Find the exit." };

	public static void Main()
	{
		DeclareScenes();
		Engine.Load("Start");
		string line;
		// The loop ends when input runs out or when Application.Quit sets Engine.IsQuitting. After
		// "quitGame", any later lines are never read.
		while (!Engine.IsQuitting && (line = Console.ReadLine()) != null)
		{
			// Each line is "keys [frames]". Keys are joined by '+', or "-" means no key, and
			// frames defaults to 1. For example, "Left+Trigger 5" holds Left and Trigger for five
			// frames. Blank lines are skipped with no echo and no report.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				continue;
			}
			// Play splits the output at "\n> ", so this echo starts a new printed chunk for each
			// typed line.
			if (Console.IsInputRedirected)
			{
				Console.WriteLine("> " + line);
			}
			// These two words call the Menu script directly, and only when an object named "Menu"
			// exists. Only the Start scene builds one. Then one frame runs with no keys held.
			if (words[0] == "startGame" || words[0] == "quitGame")
			{
				GameObject menu = GameObject.Find("Menu");
				if (menu && words[0] == "startGame")
				{
					menu.GetComponent<Menu>().startGame();
				}
				else if (menu)
				{
					menu.GetComponent<Menu>().quitGame();
				}
				Engine.Frame(new string[0], true);
			}
			else
			{
				string[] keys = words[0] == "-" ? new string[0] : words[0].Split('+');
				// A count that is not a number makes int.Parse throw, which ends the program.
				int frames = words.Length > 1 ? int.Parse(words[1]) : 1;
				for (int i = 0; i < frames && !Engine.IsQuitting; i++)
				{
					// Only the first frame of a line is a first frame. So GetButtonDown,
					// GetKeyDown and anyKeyDown fire once per typed line, however long the hold
					// lasts.
					Engine.Frame(keys, i == 0);
				}
			}
			Report();
		}
	}

	public static void DeclareScenes()
	{
		Engine.Scenes.Add("Start", () => new GameObject("Menu").AddComponent<StartScreenScript>().gameObject.AddComponent<Menu>());
		Engine.Scenes.Add("Story", () => new GameObject("Story").AddComponent<StoryScript>());
		for (int level = 1; level <= 5; level++)
		{
			// A C# for loop shares one variable across iterations. Without this copy, every level
			// builder would see 6.
			int number = level;
			Engine.Scenes.Add("Level" + number, () => BuildLevel(number));
		}
		Engine.Scenes.Add("End", () => new GameObject("End").AddComponent<EndScreenScript>());
	}

	private static void BuildLevel(int number)
	{
		new GameObject("Platform").AddComponent<Collider>();
		ParticleSystem sparks = new GameObject("Sparks").AddComponent<ParticleSystem>();
		GameObject player = new GameObject("Player");
		// A y of 0.25 is half the 0.5 collider, so the player starts resting on the ground, whose
		// top is y 0.
		player.transform.position = new Vector3(0f, 0.25f, 0f);
		player.AddComponent<Rigidbody>().mass = 1f;
		player.AddComponent<AudioSource>();
		player.AddComponent<Collider>().size = 0.5f;
		player.AddComponent<MoveScript>();
		player.AddComponent<particleScript>().particleSystem = sparks;
		new GameObject("Narrator").AddComponent<NarratorScript>();
		Trigger("Hint", 2f).AddComponent<NarrationScript>().SetMessage(m_Hints[(number - 1) % 2]);
		// This looks up a type such as "Level2Code" by name. If there is none, it gives null and
		// the triggers "1" and "3" get no script.
		Type levelCode = Type.GetType("Level" + number + "Code");
		foreach (GameObject code in new[] { Trigger("1", 4f), Trigger("3", 6f) })
		{
			if (levelCode != null)
			{
				code.AddComponent(levelCode);
			}
		}
		Trigger("Coin", 8f).AddComponent<Coin>();
		Trigger("Semicolon", 10f).AddComponent<SemicolonScript>();
		Trigger("TeleportA", 12f).AddComponent<TeleportScript>().gameObject.tag = "teleport";
		Trigger("TeleportB", 20f).AddComponent<TeleportScript>().gameObject.tag = "teleport";
		GameObject spawnPoint = new GameObject("SpawnPoint");
		spawnPoint.transform.position = player.transform.position;
		// SpawnPoint copies the player's start, (0, 0.25, 0). The Respawn box sits behind the
		// start, at x -6.
		Trigger("Respawn", -6f).AddComponent<RespawnScript>().SpawnPoint = spawnPoint.transform;
		Trigger("Exit", 30f).AddComponent<EndLevelScript>();
	}

	/// <summary>
	/// A unit box standing on the ground at x.
	/// </summary>
	private static GameObject Trigger(string name, float x)
	{
		// The box's centre is at y 0.5, so its bottom touches the ground. Being a trigger, it
		// reports overlaps instead of stopping the player.
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, 0.5f, 0f);
		gameObject.AddComponent<Collider>().isTrigger = true;
		return gameObject;
	}

	private static void Report()
	{
		// Play.Player parses this status line. Only labels that are visible and non-empty follow
		// it, with continuation lines indented by two spaces.
		string status = Application.loadedLevelName;
		GameObject player = GameObject.Find("Player");
		if (player)
		{
			AudioSource running = player.GetComponent<AudioSource>();
			status += FormattableString.Invariant($": Player at {player.transform.position}, vertical speed {player.rigidbody.velocity.y:F2}, running volume {running.volume:F2} pitch {running.pitch:F2}");
		}
		Console.WriteLine(status);
		foreach (GUILabel label in Engine.Labels)
		{
			if (label.alpha > 0f && label.text.Length > 0)
			{
				Console.WriteLine(FormattableString.Invariant($"  text (alpha {label.alpha:F2}): ") + label.text.Replace("\n", "\n  "));
			}
		}
	}
}

using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

/// <summary>
/// Runs the game as a player would, with typed lines, and reads what it prints.
/// </summary>
public static class Play
{
	/// <summary>
	/// What the game printed: the start first, then one entry a typed line.
	/// </summary>
	public static string[] Lines(params string[] lines)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(Path.GetDirectoryName(typeof(Play).Assembly.Location), "Game.dll"));
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		using (Process game = Process.Start(start))
		{
			game.StandardInput.Write(string.Join("\n", lines) + "\n");
			game.StandardInput.Close();
			string output = game.StandardOutput.ReadToEnd();
			game.WaitForExit();
			return ("\n" + output).Split("\n> ");
		}
	}

	public static string[] Parts(params string[][] parts)
	{
		return Lines(parts.SelectMany(part => part).ToArray());
	}

	/// <summary>
	/// Reads the Player's x, y and vertical speed from the status line.
	/// </summary>
	public static float[] Player(string printed)
	{
		Match match = Regex.Match(printed, @"Player at \(([-\d.]+), ([-\d.]+), [-\d.]+\), vertical speed ([-\d.]+)");
		return new[] { 1, 2, 3 }.Select(group => float.Parse(match.Groups[group].Value, CultureInfo.InvariantCulture)).ToArray();
	}

	/// <summary>
	/// Waits for each page of a story to be typed and turns it on a typing tick, every fourth frame,
	/// so that no key is still held when the next scene starts.
	/// </summary>
	public static string[] Story(int pages)
	{
		return Enumerable.Repeat(new[] { "- 400", "Space 4" }, pages).SelectMany(page => page).ToArray();
	}

	/// <summary>
	/// Walks into the hint, reads it and puts it away, with the player back in control at x 1.3.
	/// </summary>
	public static string[] Hint(string forward)
	{
		return new[] { forward + " 20", "- 100", "Space", "- 40" };
	}

	/// <summary>
	/// From the start to the first frame of the level.
	/// </summary>
	public static string[] ToLevel(int level)
	{
		List<string> lines = new List<string> { "Space" };
		lines.AddRange(Story(2));
		string[] forward = { null, "Left", "Right", "Right", "Right" };
		int[] storyPages = { 0, 2, 2, 0, 1 };
		for (int done = 1; done < level; done++)
		{
			lines.AddRange(Hint(forward[done]));
			lines.Add(forward[done] + " 280");
			lines.AddRange(Story(storyPages[done]));
		}
		return lines.ToArray();
	}
}

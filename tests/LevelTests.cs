/*
 * These tests run the game process through Play with typed lines. printed[^n] is the chunk that
 * follows the nth-last line. Play.Player reads the x, y and vertical speed from a chunk. Each step
 * is 0.02 s, and walking moves 0.1 per frame, so "Left 70" from the hint's x of 1.3 ends at x 8.3.
 * A trigger box of size 1 overlaps the 0.5 player when their centres are less than 0.75 apart.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// What the Player does inside a level.
/// </summary>
public class LevelTests
{
	[Fact]
	public void WalkingIsInvertedAtFirstAndTriggerAddsSpeed()
	{
		// Level 1 is inverted. Right 10 gives x -1, then Left 5 gives -0.5. Left+Trigger 5 adds
		// 0.9, reaching 0.4, which is 0.18 per frame.
		string[] printed = Play.Parts(Play.ToLevel(1), new[] { "Right 10", "Left 5", "Left+Trigger 5" });
		Assert.Equal(-1f, Play.Player(printed[^3])[0], 3);
		Assert.Equal(-0.5f, Play.Player(printed[^2])[0], 3);
		Assert.Equal(0.4f, Play.Player(printed[^1])[0], 3);
		Assert.Contains("running volume 0.00", printed[^1]);
	}

	[Fact]
	public void JumpsDoubleJumpsOnceAndHardLandingsHurt()
	{
		// The chunks line up as follows: ^11 is the first jump, at 16. ^10 is a landing without
		// hurt. ^8 is falling after the second jump. ^7 is a double jump back to 16. ^5 shows that
		// a third press adds no jump. ^4 is the hurt landing, resting at y 0.25. ^1 is a fresh
		// jump.
		string[] printed = Play.Parts(Play.ToLevel(2), Play.Hint("Right"), new[] { "Right 27", "Space", "- 200", "Space", "- 100", "Space", "- 5", "Space", "- 300", "Space", "- 30", "Space" });
		Assert.Equal(16f, Play.Player(printed[^11])[2], 3);
		Assert.DoesNotContain("Sounds/hurt", printed[^10]);
		Assert.True(Play.Player(printed[^8])[2] < 0f);
		Assert.Equal(16f, Play.Player(printed[^7])[2], 3);
		Assert.True(Play.Player(printed[^5])[2] < 15f);
		Assert.Contains("sound Sounds/hurt at", printed[^4]);
		Assert.Equal(new[] { 0.25f, 0f }, Play.Player(printed[^4]).Skip(1));
		Assert.Equal(16f, Play.Player(printed[^1])[2], 3);
	}

	[Fact]
	public void CoinPlaysAPickupSoundAndSparksAndIsGone()
	{
		string[] printed = Play.Parts(Play.ToLevel(1), Play.Hint("Left"), new[] { "Left 70" });
		// The Coin stands at x 8 and is entered at x 7.25, so the effects appear at its centre.
		// Any of the five pickup sounds may play.
		Assert.Matches(@"sound Sounds/(shoot|new|hurt|ammo_pickup|switch) at \(8.00, 0.50, 0.00\) volume 1.00\nSparks\(Clone\) created at \(8.00, 0.50, 0.00\)\nSparks\(Clone\) played at \(8.00, 0.50, 0.00\)\nCoin destroyed\n", printed[^1]);
	}

	[Fact]
	public void LevelsSwitchControlsSoundsAndJumping()
	{
		string[] printed = Play.Parts(Play.ToLevel(2), new[] { "Right 5" }, Play.Hint("Right"), new[] { "Right 280" }, Play.Story(2),
			Play.Hint("Right"), new[] { "Right 5", "Right 20", "Right 5", "-", "Right 250" },
			Play.Hint("Right"), new[] { "Right 27", "- 60", "- 70", "Left 10", "Right 10", "- 150", "Right 50" });
		// Level 2 is not inverted, so Right 5 from 0 gives 0.5.
		Assert.Equal(0.5f, Play.Player(printed.First(chunk => chunk.StartsWith("Right 5\n")))[0], 3);
		string[] level3 = printed.SkipWhile(chunk => !chunk.Contains("scene Level3 loaded")).ToArray();
		// level3[0] loads Level3, and [1] to [4] are the hint. After that, the running sound is
		// silent after Right 5, full by [7] after 30 frames of walking, and silent when nothing is
		// held.
		Assert.Contains("running volume 0.00", level3[5]);
		Assert.Contains("running volume 1.00 pitch 1.00", level3[7]);
		Assert.Contains("running volume 0.00", level3[8]);
		// Counted from the end in Level4, ^6 is "- 60" and ^5 is "- 70". Each plays one switch
		// sound at the origin, and the whole run plays exactly two.
		Assert.Single(Regex.Matches(printed[^6], "sound Sounds/switch at \\(0.00, 0.00, 0.00\\) volume 0.30"));
		Assert.Single(Regex.Matches(printed[^5], "sound Sounds/switch at \\(0.00"));
		Assert.Equal(2, Regex.Matches(string.Join("", printed), "Sounds/switch at \\(0.00").Count);
		Assert.Contains("sound Sounds/explosion at (8.00", printed[^1]);
	}

	[Fact]
	public void HintFreezesThePlayerTypesItsMessageAndFiresOnce()
	{
		string[] printed = Play.Parts(Play.ToLevel(1), new[] { "Left 20", "Left 10", "- 20", "- 30", "Space", "Left 10", "- 30", "Right 10", "Left 20" });
		// The Hint box is at x 2 and is entered past 1.25. Walking 0.1 per frame, the player
		// freezes at 1.3, and ^8 shows Left 10 has no effect.
		Assert.Equal(1.3f, Play.Player(printed[^8])[0], 3);
		Assert.Matches(@"text \(alpha 1\.\d\d\): Walk to t[^\n]*$", printed[^7]);
		Assert.EndsWith("): Walk to the right.\n  \n  Press A (or spacebar) to continue...", printed[^6]);
		// Ten frames after the Space that dismisses the hint, the player is still at 1.3.
		Assert.Equal(1.3f, Play.Player(printed[^4])[0], 3);
		Assert.DoesNotContain("text", printed[^3]);
		// Right moves the player back to 0.3, and Left 20 crosses the hint box to 2.3 without
		// showing the text again.
		Assert.Equal(0.3f, Play.Player(printed[^2])[0], 3);
		Assert.Equal(2.3f, Play.Player(printed[^1])[0], 3);
		Assert.DoesNotContain("text", printed[^1]);
	}

	[Fact]
	public void HintIgnoresAnObjectOtherThanThePlayer()
	{
		// This runs the engine in-process instead of through Play. A crate sitting inside the Hint
		// box for 100 frames brings up no visible label.
		Program.DeclareScenes();
		Engine.Load("Level1");
		GameObject crate = new GameObject("Crate");
		crate.AddComponent<Rigidbody>();
		crate.AddComponent<Collider>().size = 0.5f;
		crate.transform.position = new Vector3(2f, 0.25f, 0f);
		for (int i = 0; i < 100; i++)
		{
			Engine.Frame(new string[0], false);
		}
		Assert.DoesNotContain(Engine.Labels, label => label.alpha > 0f);
	}

	[Fact]
	public void SemicolonTurnsDoubleJumpOnAndIsGone()
	{
		string[] printed = Play.Parts(Play.ToLevel(1), Play.Hint("Left"), new[] { "Left 77", "Space", "Left 5", "Space" });
		// At x 9.0 in Level 1, Space leaves the vertical speed at 0. Left 5 reaches 9.5, past the
		// 9.25 edge of the Semicolon, and after that Space gives 16.
		Assert.Equal(0f, Play.Player(printed[^3])[2]);
		Assert.Contains("Semicolon destroyed", printed[^2]);
		Assert.Equal(16f, Play.Player(printed[^1])[2], 3);
	}

	[Fact]
	public void RespawnPutsTheJumpingPlayerAtTheSpawnPointWithNoSpeed()
	{
		string[] printed = Play.Parts(Play.ToLevel(2), Play.Hint("Right"), new[] { "Right 27", "Left 90", "Left+Space 4" });
		// Going Right 27 and then Left 90 takes x from 1.3 to 4.0 and then to -5.0. The Respawn
		// box begins below -5.25.
		Assert.Equal(-5f, Play.Player(printed[^2])[0], 3);
		// On the third frame, at -5.3, the player enters Respawn and returns to (0, 0.25). The
		// fourth frame walks to -0.1 with no vertical speed.
		Assert.Equal(new[] { -0.1f, 0.25f, 0f }, Play.Player(printed[^1]).Select(value => (float)System.Math.Round(value, 2)));
	}

	[Fact]
	public void PadTeleportsOnlyWithEOrX()
	{
		string[] printed = Play.Parts(Play.ToLevel(1), Play.Hint("Left"), new[] { "Left 107", "-", "E 5", "X" });
		// Left 107 in inverted Level 1 takes x from 1.3 to 12.0, onto TeleportA. The "-" line
		// moves nothing.
		Assert.Equal(12f, Play.Player(printed[^3])[0], 3);
		// E moves the player to TeleportB at x 20, and X moves them back to 12.
		Assert.Equal(20f, Play.Player(printed[^2])[0], 3);
		Assert.Equal(12f, Play.Player(printed[^1])[0], 3);
	}
}

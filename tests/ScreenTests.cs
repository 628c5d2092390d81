/*
 * These tests drive whole scene routes through Play and read the scene-load lines and labels in
 * each chunk. They check how the start screen, the story pages and the menu lead into and out of
 * the levels.
 */
using System.Linq;
using Xunit;

/// <summary>
/// The start screen, the story screens, the menu and the route through the levels.
/// </summary>
public class ScreenTests
{
	[Fact]
	public void AnyKeyOnStartPlaysTheStartStoryThenLevel1()
	{
		string[] printed = Play.Parts(new[] { "-", "E" }, Play.Story(2));
		// The status line of the "-" chunk still reads Start: with no key held, anyKeyDown is
		// false.
		Assert.Equal("Start", printed[1].Split('\n')[1]);
		Assert.Contains("scene Story loaded", printed[2]);
		Assert.Contains("scene Level1 loaded", printed.Last());
	}

	[Fact]
	public void StoryPagesAreTypedSplitAtTildeAndTurnedOnlyWhenFullyTyped()
	{
		// The chunks are: [1] Space, [2] "- 41", [3] "Space 5", [4] "- 400", [5] "A 5", [6] "-
		// 200" and [7] "Space 5".
		string[] printed = Play.Lines("Space", "- 41", "Space 5", "- 400", "A 5", "- 200", "Space 5");
		Assert.EndsWith("text (alpha 1.00): Ok, it's t", printed[2]);
		// A Space on a page that is only partly typed does not turn it. The page goes on typing,
		// one more character here.
		Assert.EndsWith("text (alpha 1.00): Ok, it's ti", printed[3]);
		Assert.Contains("So where do I begin...\n  \n  Press A (or spacebar) to continue...", printed[4]);
		// The page ends at a tilde, so the text after it waits for its own page, which A then
		// brings up.
		Assert.DoesNotContain("Let's", printed[4]);
		Assert.Contains("text (alpha 1.00): Let's start with player movement!\n  \n  Press A (or spacebar) to continue...", printed[6]);
		Assert.Contains("scene Level1 loaded", printed[7]);
	}

	[Fact]
	public void ExitsRouteThroughTheStoriesToEndAndBackToStart()
	{
		// Space held on past the last page, and then on End, skips neither End nor Start.
		string[] printed = Play.Parts(Play.ToLevel(5), Play.Hint("Right"), new[] { "Right 280" }, Play.Story(1), new[] { "- 400", "Space 20", "Space 20" });
		string[] scenes = string.Join("", printed).Split('\n').Where(line => line.StartsWith("scene ")).ToArray();
		// Level3 goes straight to Level4, because ToLevel gives that exit no story pages.
		Assert.Equal(new[] { "Start", "Story", "Level1", "Story", "Level2", "Story", "Level3", "Level4", "Story", "Level5", "Story", "End", "Start" }, scenes.Select(line => line.Split(' ')[1]));
	}

	[Fact]
	public void PlayerTouchingExitEndsTheLevel()
	{
		string[] printed = Play.Parts(Play.ToLevel(1), Play.Hint("Left"), new[] { "Left 279", "Left 3" });
		// Left 279 in inverted Level 1 brings x to 29.2, just short of the Exit box's edge at
		// 29.25.
		Assert.Contains("Level1: Player at (29.20", printed[^2]);
		Assert.Contains("scene Story loaded", printed[^1]);
	}

	[Fact]
	public void MenuStartsTheGameOrQuitsIt()
	{
		Assert.Contains("scene Story loaded", Play.Lines("startGame").Last());
		string[] printed = Play.Lines("quitGame", "Space");
		// Quitting stops the input loop, so the "Space" line is never echoed and only two chunks
		// are printed.
		Assert.Equal(2, printed.Length);
		Assert.StartsWith("quitGame\nGame is now closed\nquitting\n", printed[1]);
	}
}

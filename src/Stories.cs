/*
 * Maps a scene name to the story text shown after that scene. SceneManager only checks whether a
 * key exists, so Level6's empty string still sends the game through Story.
 */
using System.Collections.Generic;

public class Stories
{
	public static readonly Dictionary<string, string> Get;

	static Stories()
	{
		// Level3 has no entry, so finishing it loads Level4 directly without a story.
		Get = new Dictionary<string, string>
		{
			{ "Start", "Ok, it's time to make the make the game that I always wanted.\nSo where do I begin...~Let's start with player movement!" },
			{ "Level1", "Shouldn’t I add some graphics?~Oh let's not forget about jumping too.\nAlright!" },
			{ "Level2", "................~No, I won't give it up again.\nLet's fix this!" },
			{ "Level4", "Awesome! I got that working now.\nWhat's next?" },
			{ "Level5", "Great! Getting close to finishing the game.~Just a few more tests." },
			{ "Level6", string.Empty }
		};
	}
}

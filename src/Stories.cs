using System.Collections.Generic;

public class Stories
{
	/// <summary>
	/// Keyed by the scene just left. Any key, even with empty text, sends NextLevel through Story
	/// first, and levels without one go straight on.
	/// </summary>
	public static readonly Dictionary<string, string> Get;

	static Stories()
	{
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		dictionary.Add("Start", "Ok, it's time to make the make the game that I always wanted.\nSo where do I begin...~Let's start with player movement!");
		dictionary.Add("Level1", "Shouldn’t I add some graphics?~Oh let's not forget about jumping too.\nAlright!");
		dictionary.Add("Level2", "................~No, I won't give it up again.\nLet's fix this!");
		dictionary.Add("Level4", "Awesome! I got that working now.\nWhat's next?");
		dictionary.Add("Level5", "Great! Getting close to finishing the game.~Just a few more tests.");
		dictionary.Add("Level6", string.Empty);
		Get = dictionary;
	}
}

/*
 * Chooses the scene that follows the current one and whether a Story scene plays first.
 * PreviousLevel keeps the last scene other than Story, so a call from Story carries on from there.
 * StoryOn alternates, so each level with a story shows it once before moving on.
 */
using UnityEngine;

public class SceneManager : MonoBehaviour
{
    public static string PreviousLevel = null;

    public static bool StoryOn;

    public static void NextLevel()
    {
        string level = PreviousLevel;
        if (Application.loadedLevelName != "Story")
        {
            level = Application.loadedLevelName;
            PreviousLevel = level;
        }
        if (level == "Start")
        {
            if (!StoryOn && Stories.Get.ContainsKey(level))
            {
                StoryOn = true;
                Application.LoadLevel("Story");
            }
            else
            {
                StoryOn = false;
                Application.LoadLevel("Level1");
            }
        }
        else if (level == "End")
        {
            Application.LoadLevel("Start");
        }
        else if (level.Contains("Level"))
        {
            // Reads only the final character as the level number. For example, Level4 leads to
            // Level5.
            int levelNumber = int.Parse(level.Substring(level.Length - 1));
            string nextLevel = "Level" + (levelNumber + 1);
            // When no next level can be loaded, the game goes to End, after a story if the level
            // has one.
            if (Application.CanStreamedLevelBeLoaded(nextLevel))
            {
                // For example, leaving Level2 with StoryOn false loads Story. The next call from
                // Story finds PreviousLevel set to Level2 and StoryOn true, so it loads Level3.
                if (!StoryOn && Stories.Get.ContainsKey(level))
                {
                    StoryOn = true;
                    Application.LoadLevel("Story");
                }
                else
                {
                    StoryOn = false;
                    Application.LoadLevel(nextLevel);
                }
            }
            else if (!StoryOn && Stories.Get.ContainsKey(level))
            {
                StoryOn = true;
                Application.LoadLevel("Story");
            }
            else
            {
                StoryOn = false;
                Application.LoadLevel("End");
            }
        }
    }
}

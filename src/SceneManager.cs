using UnityEngine;

public class SceneManager : MonoBehaviour
{
    public static string PreviousLevel = null;

    public static bool StoryOn;

    public static void NextLevel()
    {
        // While Story is shown, PreviousLevel names the scene it followed, so routing continues
        // from there.
        string text = PreviousLevel;
        if (Application.loadedLevelName != "Story")
        {
            text = Application.loadedLevelName;
            PreviousLevel = text;
        }
        // A scene with a story entry goes to Story first; the call from Story has StoryOn set and
        // moves on.
        if (text == "Start")
        {
            if (!StoryOn && Stories.Get.ContainsKey(text))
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
        else if (text == "End")
        {
            Application.LoadLevel("Start");
        }
        else if (text.Contains("Level"))
        {
            // Only the last character is read, e.g. Level4 leads to Level5.
            int num = int.Parse(text.Substring(text.Length - 1));
            int num2 = num + 1;
            string text2 = "Level" + num2;
            if (Application.CanStreamedLevelBeLoaded(text2))
            {
                if (!StoryOn && Stories.Get.ContainsKey(text))
                {
                    StoryOn = true;
                    Application.LoadLevel("Story");
                }
                else
                {
                    StoryOn = false;
                    Application.LoadLevel(text2);
                }
            }
            else if (!StoryOn && Stories.Get.ContainsKey(text))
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

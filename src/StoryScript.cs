using UnityEngine;
using System.Collections.Generic;
using System;

/*
 * Class to display story text between levels. Hitting spacebar or A will
 * be recieved as the player telling the game they are ready to continue,
 * and so an action needs to be done for the game to know what the player
 * wants to do, e.g. Moving to next paragraph or the next level. Paragraph
 * system is done via a list of paragraphs, separated by '~' within the
 * level's story text. Story text is loaded in Start() from Stories, looked
 * up by the previous level.
 */
public class StoryScript : MonoBehaviour
{
    private GUIStyle _GuiStyle;
    public Font MyFont;
    private const float _MessageFrequency = 0.07f;
    private Texture _BlackTexture;
    private string _Text;
    private float _Timer;

    private List<string> _Paragraphs;
    private List<string> _Characters;
    private int _TextLength;

    void Start()
    {
        // The previous level is the key into Stories; a missing entry means that level has no
        // story and the game moves on.
        bool success = Stories.Get.TryGetValue(SceneManager.PreviousLevel, out _Text);
        if (!success)
        {
            SceneManager.NextLevel();
        }
        _BlackTexture = Resources.Load("Textures/Black") as Texture;
        SetUpMessaging();
        SetUpParagraph();
        SetUpGUI();
    }


    // Help found from http://answers.unity3d.com/questions/165246/typewriter-effect-in-text.html#answer-553164
    void SetUpMessaging()
    {
        _Paragraphs = new List<string>();

        string convertedChar = string.Empty;
        // Pages are split on '~'. "a~b" gives ["a","b"], text with no '~' gives one page, and a
        // trailing '~' leaves an empty last page.
        for (int i = 0; i < _Text.Length; i++)
        {
            string stringChar = Convert.ToString(_Text[i]);
            if (stringChar == "~")
            {
                _Paragraphs.Add(convertedChar);
                convertedChar = string.Empty;
            }
            else
            {
                convertedChar += stringChar;
            }
        }
        _Paragraphs.Add(convertedChar);
    }

    void SetUpParagraph()
    {
        // This takes pages from the front, so _Paragraphs.Count is the number of pages still to
        // show.
        _Text = _Paragraphs[0];
        _Paragraphs.RemoveAt(0);

        _Characters = new List<string>(_Text.Length);
        for (int cIndex = 0; cIndex < _Text.Length; cIndex++)
        {
            _Characters.Add(Convert.ToString(_Text[cIndex]));
        }

        // The full length is kept before _Text is cleared. Update and OnGUI compare against it to
        // tell when the page is fully typed.
        _TextLength = _Text.Length;
        _Text = string.Empty;
        _Timer = 0;
    }

    void SetUpGUI()
    {
        _GuiStyle = GUIStyle.none;
        _GuiStyle.font = MyFont;
        _GuiStyle.fontSize = 20;
        _GuiStyle.normal.textColor = Color.white;
    }

    void Update()
    {
        // One character is added per 0.07 s tick, about 14 per second, so a 70-character page
        // takes about 5 s. Resetting to 0 drops any overshoot.
        _Timer += Time.deltaTime;
        if (_Timer > _MessageFrequency)
        {
            _Timer = 0;
            if (_Characters.Count > 0)
            {
                _Text += _Characters[0];
                _Characters.RemoveAt(0);
            }
            else if (_Text.Length == _TextLength)
            {
                // Input is only read on tick frames, so A and Space are read while held and a
                // press is caught on the next tick.
                if (Input.GetButton("OneAButton") || Input.GetKey(KeyCode.Space))
                {
                   if (_Paragraphs.Count > 0)
                   {
                       SetUpParagraph();
                   }
                   else if (_Paragraphs.Count == 0)
                   {
                       SceneManager.NextLevel();
                   }
                }
            }
            
        }
    }

    void OnGUI()
    {
        // The continue prompt appears only after the whole page is typed.
        string displayText = _Text;
        if (_Text.Length == _TextLength)
        {
            displayText += "\n\nPress A (or spacebar) to continue...";
        }
        // The black texture is drawn first so the label lands on top of it.
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), _BlackTexture);
        GUI.Label(new Rect(0, 0, Screen.width, Screen.height), displayText, _GuiStyle);
    }
}

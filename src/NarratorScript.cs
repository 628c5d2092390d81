/*
 * Shows a narration box. ShowHint freezes the player, resets the fade state and splits the text
 * into one-character strings. Update fades the box in, then reveals one character per frame. Once
 * every character is shown, pressing A or space reverses the fade, and when the alpha falls below
 * zero the player is unfrozen. OnGUI draws the background and text with the current alpha on every
 * GUI pass, and adds a continue prompt when the text is complete.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class NarratorScript : MonoBehaviour
{
	/// <summary>
	/// Zero, so the timer test passes on any frame with positive deltaTime and one character
	/// appears per frame.
	/// </summary>
	private const float m_MessageFrequency = 0f;

	private List<string> m_Characters;

	private int m_TextLength;

	public Font MyFont;

	private GUIText Text;

	private GUIStyle GuiStyle;

	private Texture HintBackground;

	private string m_Text;

	private Color m_GUIStyleColor;

	private float m_OnScreenTimer;

	private bool m_Animating;

	private MoveScript m_PlayerMoveScript;

	/// <summary>
	/// Change in alpha per frame. At 0.035, each fade takes about 29 frames (1 / 0.035 ≈ 28.6).
	/// </summary>
	private float m_Incr = 0.035f;

	private void Start()
	{
		m_Text = "default";
		m_GUIStyleColor = new Color(1f, 1f, 1f, 0f);
		m_Animating = false;
		m_OnScreenTimer = 0f;
		m_PlayerMoveScript = GameObject.Find("Player").GetComponent<MoveScript>();
		HintBackground = (Texture)Resources.Load("Textures/Message");
		SetUpGUI();
	}

	private void SetUpGUI()
	{
		GuiStyle = GUIStyle.none;
		GuiStyle.font = MyFont;
		GuiStyle.fontSize = 20;
		GuiStyle.normal.textColor = Color.white;
	}

	public void ShowHint(string text)
	{
		m_PlayerMoveScript.FreezeControls(true);
		m_Text = string.Empty;
		m_GUIStyleColor.a = 0f;
		m_OnScreenTimer = 0f;
		// Abs undoes the sign flip left by an earlier fade-out, so every new hint fades in.
		m_Incr = Mathf.Abs(m_Incr);
		m_Animating = true;
		m_Characters = new List<string>(text.Length);
		for (int i = 0; i < text.Length; i++)
		{
			m_Characters.Add(Convert.ToString(text[i]));
		}
		m_TextLength = text.Length;
	}

	private void Update()
	{
		if (!m_Animating)
		{
			return;
		}
		m_GUIStyleColor.a += m_Incr;
		// Characters only appear after alpha passes 1, which takes about 29 frames at the default
		// step.
		if (m_GUIStyleColor.a > 1f)
		{
			m_OnScreenTimer += Time.deltaTime;
			if (m_OnScreenTimer > m_MessageFrequency)
			{
				m_OnScreenTimer = 0f;
				if (m_Characters.Count > 0)
				{
					m_Text += m_Characters[0];
					m_Characters.RemoveAt(0);
				}
			}
			// Equal lengths mean the whole message is shown. An empty message passes this test at
			// once.
			if (m_Text.Length == m_TextLength && (Input.GetButtonDown("OneAButton") || Input.GetKeyDown(KeyCode.Space)))
			{
				m_Incr *= -1f;
				// Resetting to 1 starts the fade-out from full opacity rather than from the
				// overshoot above 1.
				m_GUIStyleColor.a = 1f;
			}
		}
		// Only a fade-out goes below zero, because a fade-in starts at 0 and rises.
		if (m_GUIStyleColor.a < 0f)
		{
			m_PlayerMoveScript.FreezeControls(false);
			m_OnScreenTimer = 0f;
			m_GUIStyleColor.a = 0f;
			m_Animating = false;
		}
	}

	private void OnGUI()
	{
		GUI.color = m_GUIStyleColor;
		// Centres the texture horizontally and raises it a quarter of the screen above centre. For
		// example, a height of 1080 with a 200-pixel texture gives 440 - 270 = 170.
		float x = (Screen.width - HintBackground.width) / 2;
		float y = (Screen.height - HintBackground.height) / 2 - Screen.height / 4;
		Rect rect = new Rect(x, y, HintBackground.width, HintBackground.height);
		x = rect.x + 50f;
		// Insets the text 50 pixels from the box's left edge and centres it vertically against one
		// and a half font heights, then lifts it 25 pixels.
		y = rect.y + (rect.height - GuiStyle.fontSize * 1.5f) / 2f - 25f;
		Rect position = new Rect(x, y, rect.width, rect.height);
		string text = m_Text;
		if (m_Text.Length == m_TextLength)
		{
			text += "\n\nPress A (or spacebar) to continue...";
		}
		GUI.DrawTexture(rect, HintBackground);
		GUI.Label(position, text, GuiStyle);
	}
}

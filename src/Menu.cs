/*
 * Menu buttons call quitGame to close the application or startGame to move on through
 * SceneManager. The public flags and mouse hooks hold no logic.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
	public bool isQuit;

	public bool isStartGame;

	public bool isOptions;

	public bool isHelp;

	public bool isBackRight;

	public bool isBackLeft;

	public bool isSound;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnMouseEnter()
	{
	}

	private void OnMouseExit()
	{
	}

	public void quitGame()
	{
		print("Game is now closed");
		// Application.Quit is ignored in the editor, so the printed line is the only visible
		// result there.
		Application.Quit();
	}

	public void startGame()
	{
		SceneManager.NextLevel();
	}
}

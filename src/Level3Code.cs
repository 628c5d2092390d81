/*
 * When anything enters the trigger of an object named 1, this turns on walking sound, uninverted
 * controls and jumping through MoveScript's static flags.
 */
using UnityEngine;

public class Level3Code : MonoBehaviour
{
	private void OnTriggerEnter()
	{
		if (gameObject.name == "1")
		{
			MoveScript.IsWalkEnabled = true;
			MoveScript.AreControlsInverted = false;
			MoveScript.IsJumpActive = true;
		}
	}
}

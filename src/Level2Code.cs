/*
 * On start, this restores uninverted controls. It turns jumping on when anything enters this
 * object's trigger, but only if the object is named 1.
 */
using UnityEngine;

public class Level2Code : MonoBehaviour
{
	private void Start()
	{
		MoveScript.AreControlsInverted = false;
	}

	private void OnTriggerEnter()
	{
		if (gameObject.name == "1")
		{
			MoveScript.IsJumpActive = true;
		}
	}
}

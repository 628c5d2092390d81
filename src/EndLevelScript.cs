/*
 * Advances to the next scene through SceneManager when an object named Player enters this trigger.
 */
using UnityEngine;

public class EndLevelScript : MonoBehaviour
{
	private void OnTriggerEnter(Collider collider)
	{
		if (collider.name == "Player")
		{
			SceneManager.NextLevel();
		}
	}
}

using UnityEngine;

public class EndScreenScript : MonoBehaviour
{
	private void Update()
	{
		// anyKeyDown is true only on a new press, so a key still held from the story does not skip
		// the screen.
		if (Input.anyKeyDown)
		{
			SceneManager.NextLevel();
		}
	}
}

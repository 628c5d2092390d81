using UnityEngine;

public class EndScreenScript : MonoBehaviour
{
	private void Update()
	{
		// anyKey is true while any key or mouse button is held, not just on a new press.
		if (Input.anyKey)
		{
			SceneManager.NextLevel();
		}
	}
}

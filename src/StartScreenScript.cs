using UnityEngine;

public class StartScreenScript : MonoBehaviour
{
	public void Update()
	{
		// Held keys or mouse buttons count as well as new presses.
		if (Input.anyKey)
		{
			SceneManager.NextLevel();
		}
	}
}

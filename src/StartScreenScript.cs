using UnityEngine;

public class StartScreenScript : MonoBehaviour
{
	public void Update()
	{
		// Only a new press counts, so a key still held from the end screen does not skip it.
		if (Input.anyKeyDown)
		{
			SceneManager.NextLevel();
		}
	}
}

/*
 * Changes shared player and coin settings from level triggers. An object named 1 restores controls
 * and jumping and, once only, plays two delayed switch sounds. One named 3 turns off the coins'
 * random sounds.
 */
using System.Collections;
using UnityEngine;

public class Level4Code : MonoBehaviour
{
	private bool m_PlayedSfx;

	private void OnTriggerEnter()
	{
		if (gameObject.name == "1" && !m_PlayedSfx)
		{
			MoveScript.AreControlsInverted = false;
			MoveScript.IsJumpActive = true;
			// Set before the coroutine starts, so a later entry into this trigger neither repeats
			// the changes nor replays the sounds.
			m_PlayedSfx = true;
			StartCoroutine(PostponeSound());
		}
		else if (gameObject.name == "3")
		{
			Coin.HasRandomNoises = false;
		}
	}

	private IEnumerator PostponeSound()
	{
		yield return new WaitForSeconds(1f);
		AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Sounds/switch"), Vector3.zero, 0.3f);
		yield return new WaitForSeconds(1.25f);
		AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Sounds/switch"), Vector3.zero, 0.3f);
	}
}

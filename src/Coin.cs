/*
 * Spins a pickup about its vertical axis each frame. When anything enters its trigger, it plays a
 * sound at its position, fires the Player's particle effect there and destroys itself.
 */
using UnityEngine;

public class Coin : MonoBehaviour
{
	public static bool HasRandomNoises = true;

	private audioScript sound = new audioScript();

	private void Update()
	{
		transform.Rotate(new Vector3(0f, 1f, 0f));
	}

	private void OnTriggerEnter()
	{
		string audioFile = "Sounds/explosion";
		if (HasRandomNoises)
		{
			// Integer Random.Range leaves out the upper bound, so this draws 1 to 5 and every case
			// replaces the explosion default. With HasRandomNoises false, the explosion sound
			// stays.
			switch (Random.Range(1, 6))
			{
			case 1:
				audioFile = "Sounds/shoot";
				break;
			case 2:
				audioFile = "Sounds/new";
				break;
			case 3:
				audioFile = "Sounds/hurt";
				break;
			case 4:
				audioFile = "Sounds/ammo_pickup";
				break;
			case 5:
				audioFile = "Sounds/switch";
				break;
			}
		}
		sound.PlayAudio(audioFile, transform.position);
		GameObject.Find("Player").GetComponent<particleScript>().PlayParticle(transform.position);
		Object.Destroy(gameObject);
	}
}

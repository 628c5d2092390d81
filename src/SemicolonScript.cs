/*
 * Pickup that turns on MoveScript's double jump when the Player touches it, then destroys itself.
 */
using UnityEngine;

public class SemicolonScript : MonoBehaviour
{
	private void OnTriggerEnter(Collider collider)
	{
		if (collider.name == "Player")
		{
			MoveScript.IsDoubleJumpActive = true;
			Object.Destroy(gameObject);
		}
	}
}

/*
 * Anything entering this trigger puts the Player back at SpawnPoint with its velocity cleared,
 * provided a spawn point is assigned.
 */
using UnityEngine;

public class RespawnScript : MonoBehaviour
{
	public Transform SpawnPoint;

	private void OnTriggerEnter()
	{
		if (SpawnPoint)
		{
			GameObject player = GameObject.Find("Player");
			player.rigidbody.velocity = Vector3.zero;
			player.transform.position = SpawnPoint.position;
		}
	}
}

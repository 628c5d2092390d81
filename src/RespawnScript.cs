using UnityEngine;

public class RespawnScript : MonoBehaviour
{
	public Transform SpawnPoint;

	private void OnTriggerEnter()
	{
		if (SpawnPoint)
		{
			GameObject gameObject = GameObject.Find("Player");
			// Zeroed so the fall speed is not kept after the move; any collider entering triggers
			// it.
			gameObject.rigidbody.velocity = Vector3.zero;
			gameObject.transform.position = SpawnPoint.position;
		}
	}
}

/*
 * Holds empty Start and Update hooks and has no behaviour.
 */
using UnityEngine;

public class Level5Code : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}

/*
 * Sends its message to the Narrator's NarratorScript the first time the Player enters this
 * trigger. m_Triggered blocks every later entry.
 */
using UnityEngine;

public class NarrationScript : MonoBehaviour
{
	private bool m_Triggered;

	public string m_Message = string.Empty;

	private void Start()
	{
	}

	public void SetMessage(string message)
	{
		m_Message = message;
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (!m_Triggered && collider.name == "Player")
		{
			m_Triggered = true;
			GameObject.Find("Narrator").GetComponent<NarratorScript>().ShowHint(m_Message);
		}
	}
}

using UnityEngine;

public class TeleportScript : MonoBehaviour {

	GameObject otherTeleport;
	GameObject[] teleports;
	Collider player;

	// Use this for initialization
	void Start () {
        // The target is the last tagged pad whose name differs from this one. This assumes two
        // pads with distinct names.
        teleports = GameObject.FindGameObjectsWithTag("teleport");

        foreach (var tele in teleports)
        {
            if (tele.name != this.name)
            {
                otherTeleport = tele;
            }
        }
	}

    void OnTriggerStay(Collider other)
    {
        if (other.name == "Player")
        {
            // Kept until the player leaves, so that Update reads the key press on every frame.
            player = other;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.name == "Player")
        {
            player = null;
        }
    }
	
	// Update is called once per frame
	void Update () {
        if (player != null && (Input.GetButtonDown("OneXButton") || Input.GetKeyDown(KeyCode.E)))
        {
            player.transform.position = otherTeleport.transform.position;
        }
	}
}

using UnityEngine;

public class TeleportScript : MonoBehaviour {

	GameObject otherTeleport;
	GameObject[] teleports;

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
            // This is checked on every physics step while the player stays in the trigger.
            if (Input.GetButtonDown("OneXButton") || Input.GetKeyDown(KeyCode.E))
            {
                other.transform.position = otherTeleport.transform.position;
            }
        }
    }
	
	// Update is called once per frame
	void Update () {

	}
}

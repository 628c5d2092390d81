using UnityEngine;


public class particleScript : MonoBehaviour {

	public ParticleSystem particleSystem;


	public void PlayParticle( Vector3 pos)
	{


		// This spawns a copy at pos; Play is then called on the referenced system.
		Instantiate(particleSystem,
		            pos,
		            new Quaternion(0.0f, 0.0f, 0.0f, 0.0f));
		particleSystem.Play();
	}


}

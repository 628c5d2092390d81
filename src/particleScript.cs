using UnityEngine;


public class particleScript : MonoBehaviour {

	public ParticleSystem particleSystem;


	public void PlayParticle( Vector3 pos)
	{


		// This spawns a copy at pos and plays the copy there.
		ParticleSystem copy = (ParticleSystem)Instantiate(particleSystem,
		            pos,
		            Quaternion.identity);
		copy.Play();
	}


}

/*
 * Loads an audio clip from Resources by path and plays it once at a world position.
 */
using UnityEngine;


public class audioScript  {

	// Use this for initialization
    public audioScript()
    {

    }

    public void PlayAudio(string audioFile, Vector3 position)
    {


        var sound = Resources.Load(audioFile) as AudioClip;
        AudioSource.PlayClipAtPoint(sound, position);
    }
}

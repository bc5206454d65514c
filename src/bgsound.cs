/*
 * Plays the background clip on this object's AudioSource, looping, at full volume.
 */
using UnityEngine;

public class bgsound : MonoBehaviour {
	
	public AudioClip background;
	
	void Start ()
	{
		audio.clip=background;
		audio.volume=1.0f;
		audio.Play ();
		audio.loop = true;
	}
	
	void Update ()
	{
	}
}

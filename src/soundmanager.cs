/*
 * Holds four sound effect clips and exposes the instance whose Start ran last through the static
 * soundInstance.
 */
using UnityEngine;

public class soundmanager : MonoBehaviour {
	public static soundmanager soundInstance;
	public AudioClip buttonClick_sound;
	public AudioClip Arrow_click_sound;
	public AudioClip item_select_sound;
	public AudioClip item_placement_sound;
	
	// Use this for initialization
	void Start () {
		soundInstance = this;
	}
	
}

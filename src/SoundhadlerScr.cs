using UnityEngine;

public class SoundhadlerScr : MonoBehaviour
{
	public AudioClip[] m_arrsound;

	// Use this for initialization
	void Start ()
	{
	
	}
	public void playSoundEfeect(int soundid)
	{		
		// soundid must be a valid index into m_arrsound; the AudioSource on this object replays
		// from the start.
		audio.clip = m_arrsound [soundid];
		audio.Play ();
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}

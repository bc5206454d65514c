/*
 * Holds inspector-set button textures and an audio clip; Start and Update do nothing.
 */
using UnityEngine;

public class scriptchrt : MonoBehaviour {
	public Texture[] m_patientImageBtn;
	public AudioClip bg;
	void Start () {
		}
	void Update () {
		}
	
	}

using UnityEngine;

/// <summary>
/// Holds the face, eye and eyebrow textures of every patient, and which patient is being treated.
/// </summary>
public class Changetexture : MonoBehaviour
{
	public Texture[] selected_PatientTexture;
	public Texture[] image_Righteye;
	public Texture[] image_Lefteye;
	public Texture[] image_Righteyebrow;
	public Texture[] image_Lefteyebrow;

	private int m_iPatientIndex;

	public void SetPatientIndexNo(int index)
	{
		m_iPatientIndex = index;
	}

	public int returnIndex()
	{
		return m_iPatientIndex;
	}
}

using UnityEngine;
using System.Collections;

/// <summary>
/// Scales the target's localScale from its scale at the step's start to the given one over the
/// duration.
/// </summary>
public class CScaleTo : CAction
{
	private GameObject m_target;
	private Vector3 m_scale;
	private float m_fDuration;

	public void actionWith(GameObject target, Vector3 scale, float duration)
	{
		m_target = target;
		m_scale = scale;
		m_fDuration = duration;
	}

	internal override IEnumerator Run()
	{
		Vector3 startScale = m_target.transform.localScale;
		float elapsed = 0;
		do
		{
			yield return null;
			elapsed += Time.deltaTime;
			// Lerp stops at the end value, so the last step lands exactly on the scale.
			m_target.transform.localScale = Vector3.Lerp(startScale, m_scale, elapsed / m_fDuration);
		} while (elapsed < m_fDuration);
	}
}

using UnityEngine;
using System.Collections;

/// <summary>
/// One step of an action sequence. CSequence runs the steps it is given one after another.
/// </summary>
public class CAction : MonoBehaviour
{
	internal virtual IEnumerator Run()
	{
		yield break;
	}
}

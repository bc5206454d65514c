/*
 * Each time it is enabled, the object moves in a straight line from startpos to endpos over about
 * half a second, since the lerp factor grows 2 per second, and then it destroys itself.
 */
using UnityEngine;
using System.Collections;

public class bonuscoinaddinganimation : MonoBehaviour 
{
	Vector3 g_translatePos;
	
	float g_lerpSpeed;
	Vector3 startpos = new Vector3(0.43f, 0.48f, 60f);
	Vector3 endpos = new Vector3(0.73f, 0.96f, 60f);
	void OnEnable ()
	{
		StartCoroutine( StartAnimation() );
	}
	
	IEnumerator StartAnimation ()
	{
		g_lerpSpeed = 0f;
		while( g_lerpSpeed < 1 )
		{ 
			g_translatePos = Vector3.Lerp(startpos, endpos, g_lerpSpeed);
			transform.position = g_translatePos;
			g_lerpSpeed = g_lerpSpeed + 2f * Time.deltaTime;
			if(g_lerpSpeed >= 1) 
			{
				Destroy(gameObject);
			}
			yield return null;
		}
	}
}

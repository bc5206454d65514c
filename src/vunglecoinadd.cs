/*
 * Each time the object is enabled, it slides from startpos toward endpos over about half a second
 * and then destroys itself.
 */
using UnityEngine;
using System.Collections;

public class vunglecoinadd : MonoBehaviour
{
    public GameObject  TotalCoinCount;
    Vector3 g_translatePos;
	
    Vector3 startpos=new Vector3(0.67f, 0.54f, 60);
	Vector3 endpos=new Vector3(0.87f, 0.95f, 60);
	float g_lerpSpeed=0f;

    void OnEnable()
    {
        StartCoroutine(StartAnimation());
    }
    IEnumerator StartAnimation()
    {
        g_lerpSpeed = 0;
        while (g_lerpSpeed < 1)
        {
            g_translatePos = Vector3.Lerp(startpos, endpos, g_lerpSpeed);
            transform.position = g_translatePos;
            // Progress grows by twice the frame time, so at 60 fps it reaches 1 after about 30
            // frames, roughly 0.5 s.
            g_lerpSpeed += 2 * Time.deltaTime;
            // The last position set used a progress below 1, so the object is destroyed just short
            // of endpos.
            if (g_lerpSpeed >= 1)
            {
                Destroy(gameObject);
            }
            yield return null;
        }
    }
}

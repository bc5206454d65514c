/*
 * While rotation is off, holds the scale at (0.16, 0.6, 0). With flag 1 the x scale steps up by
 * 0.019 each frame and wraps to 0 once it passes 0.15; with flag 0 it snaps to 0.11.
 */
using UnityEngine;

public class coinRotate : MonoBehaviour
{
	public int rotateCoinFlag;
	public bool bcanrotate;
	private float scaleVal=0.02f;

	void Start ()
	{
		rotateCoinFlag=0;
		bcanrotate=false;
	}
	
	void Update ()
	{
		if(!bcanrotate)
		{
			transform.localScale=new Vector3(0.16f,0.6f,0);
			return;
		}

		rotateCoin ();
	}

	public void setCoinRotateFlag(int val)
	{
		rotateCoinFlag=val;
	}

	public int GetCoinRorationFlag()
	{
		return rotateCoinFlag;
	}


	public void rotateCoin()
	{
		if(rotateCoinFlag==1)
		{
			transform.localScale=new Vector3(scaleVal,0.6f, 0 );
			// The scale is set before the increment, so starting from 0.02 the frames show 0.02
			// through 0.134 before the value reaches 0.153 and wraps.
			scaleVal+=0.019f;
			if(scaleVal>0.15f)
			{
				scaleVal=0;
			}
		}

		if(rotateCoinFlag==0)
		{
			float difference=0.11f-transform.localScale.x;
			transform.localScale+=new Vector3(difference, 0, 0 );
		}
	}
}

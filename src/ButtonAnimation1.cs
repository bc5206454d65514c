using UnityEngine;

public class ButtonAnimation1 : MonoBehaviour {
	
	public GameObject gameObj;
	Vector3 vec3;
	public CCallFunc tcallfun1;
	// Use this for initialization
	void Start () {
		// The original scale is captured once. Every shrink and reset scales from it.
		vec3 = gameObj.transform.localScale;	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0) &&
		    guiTexture.HitTest(Input.mousePosition,Camera.main) && 
		   this.guiTexture.name == gameObj.name) {
			
			// Shrink the button here
			gameObj.transform.localScale = new Vector3(vec3.x*0.8f,vec3.y*0.8f,vec3.z);
		}
		
		// Any mouse release restores the scale, not only one over this button.
		if(Input.GetMouseButtonUp(0))
		{
			gameObj.transform.localScale = vec3;
		}
	}
	/// <summary>
	/// Scales to 0.9, then 1.25, then back to 1.0 at 0.1 s each before tcallfun1 runs. Each call
	/// adds four new components to gameObj.
	/// </summary>
	public void buttonScale()
	{
		CScaleTo t1scale2 = gameObj.AddComponent<CScaleTo>();
		t1scale2.actionWith(gameObj,new Vector3(vec3.x*0.9f,vec3.y*0.9f , vec3.z*1.0f),0.1f);
			
		CScaleTo t1scaleInv = gameObj.AddComponent<CScaleTo>();
		t1scaleInv.actionWith(gameObj,new Vector3(vec3.x*1.25f,vec3.y*1.25f , vec3.z*1.0f),0.1f);
		CScaleTo t1scale3 = gameObj.AddComponent<CScaleTo>();
		t1scale3.actionWith(gameObj,new Vector3(vec3.x*1f,vec3.y*1f , vec3.z*1f),0.1f);
		CSequence tseq1 = gameObj.AddComponent<CSequence>();
		tseq1.actionWithActions(new CAction[]{t1scale2,t1scaleInv,t1scale3,tcallfun1});
		tseq1.runAction();
	}


}

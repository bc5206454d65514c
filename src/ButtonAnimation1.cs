/*
 * Gives a button press feedback. While the left mouse button is pressed over this GUI texture, and
 * its name matches gameObj, the target shrinks to 80% in x and y. Any release restores the scale
 * captured in Start. buttonScale instead chains three scale actions and the tcallfun1 callback
 * into one sequence.
 */
using UnityEngine;

public class ButtonAnimation1 : MonoBehaviour {
	
	public GameObject gameObj;
	Vector3 originalScale;
	public CCallFunc tcallfun1;
	// Use this for initialization
	void Start () {
		originalScale = gameObj.transform.localScale;	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0) &&
		    guiTexture.HitTest(Input.mousePosition,Camera.main) && 
		   this.guiTexture.name == gameObj.name) {
			
			// Shrink the button here
			gameObj.transform.localScale = new Vector3(originalScale.x*0.8f,originalScale.y*0.8f,originalScale.z);
		}
		
		// Any release restores the scale, even one whose press began outside the button.
		if(Input.GetMouseButtonUp(0))
		{
			gameObj.transform.localScale = originalScale;
		}
	}
	public void buttonScale()
	{
		CScaleTo shrink = gameObj.AddComponent<CScaleTo>();
		shrink.actionWith(gameObj,new Vector3(originalScale.x*0.9f,originalScale.y*0.9f , originalScale.z*1.0f),0.1f);
			
		CScaleTo grow = gameObj.AddComponent<CScaleTo>();
		grow.actionWith(gameObj,new Vector3(originalScale.x*1.25f,originalScale.y*1.25f , originalScale.z*1.0f),0.1f);
		CScaleTo restore = gameObj.AddComponent<CScaleTo>();
		restore.actionWith(gameObj,new Vector3(originalScale.x*1f,originalScale.y*1f , originalScale.z*1f),0.1f);
		CSequence sequence = gameObj.AddComponent<CSequence>();
		// Shrink to 90%, grow to 125%, return to the original, then run tcallfun1; a 2x2 original
		// passes through 1.8, 2.5 and 2.
		sequence.actionWithActions(new CAction[]{shrink,grow,restore,tcallfun1});
		sequence.runAction();
	}


}

/*
 * Scales a GUIText's pixel offset every frame by the shared viewport ratio, keeping the offset
 * read at Start as the unscaled base.
 */
using UnityEngine;

public class ResizingGUIText : MonoBehaviour {
	private GUIText myText;
	
	public float pi_X;
	public float pi_Y;
	public float pi_Width;
	public float pi_Height;
	
	Vector2 scaledOffset = new Vector2();
	
	void Start () {
		myText = gameObject.guiText;
		pi_X = myText.pixelOffset.x;
		pi_Y = myText.pixelOffset.y;
	}
	void Update () {
	
		// With a ratio of 0.5, a base offset of (100, 40) becomes (50, 20).
		scaledOffset.x = pi_X * ResizingViewport.instance.ratio;
		scaledOffset.y = pi_Y * ResizingViewport.instance.ratio;
		
		if (myText.pixelOffset != scaledOffset)
		{
			myText.pixelOffset = scaledOffset;
		}
	}		
}

/*
 * Letterboxes or pillarboxes the attached camera so the reference area keeps its aspect ratio on
 * any screen. It exposes the chosen scale as ratio through the static instance, which
 * ResizingGUIText reads.
 */
using UnityEngine;

public class ResizingViewport : MonoBehaviour {
	
	public static ResizingViewport instance;
	
	Rect viewportRect = new Rect();
	
	public float ratio;
	
	bool isTooWide = false;
	
	void Start () {
		instance = this;
		ratio = Screen.width / ResizingDefaultSizes.Instance.DefaultResolutionWidth;
		if(ratio > Screen.height / ResizingDefaultSizes.Instance.DefaultResolutionHeight)
		{
			ratio = Screen.height / ResizingDefaultSizes.Instance.DefaultResolutionHeight;
			isTooWide = true;
		}
	}
	
	void Awake () {
	}
	
	// Update is called once per frame
	void Update () {
		// Ratio is the smaller of the width and height scale factors. On a 1470 by 550 screen the
		// width factor is 2 and the height factor is 1, so ratio becomes 1 and the screen counts
		// as too wide.
		ratio = Screen.width / ResizingDefaultSizes.Instance.DefaultResolutionWidth;
		if(ratio > Screen.height / ResizingDefaultSizes.Instance.DefaultResolutionHeight)
		{
			ratio = Screen.height / ResizingDefaultSizes.Instance.DefaultResolutionHeight;
			isTooWide = true;
		}
		else
		{
			isTooWide = false;	
		}
		
		
		
		// In the too-wide case the camera takes full height and a width fraction of 735 × 1 / 1470
		// = 0.5, centred at x 0.25. Comparing against the current rect skips the rebuild when the
		// rect is already correct.
		if(isTooWide && viewportRect.width != ResizingDefaultSizes.Instance.DefaultResolutionWidth*ratio / Screen.width)
		{
			ratio = Screen.height / ResizingDefaultSizes.Instance.DefaultResolutionHeight;
			viewportRect.width = ResizingDefaultSizes.Instance.DefaultResolutionWidth*ratio / Screen.width;
			viewportRect.height = 1;
			viewportRect.x = (1 - viewportRect.width) / 2f;
			viewportRect.y = 0;
		}
		else if (!isTooWide && viewportRect.height != ResizingDefaultSizes.Instance.DefaultResolutionHeight*(ratio / Screen.height)) 
		{
			ratio = Screen.width / ResizingDefaultSizes.Instance.DefaultResolutionWidth;
			viewportRect.width = 1;
			viewportRect.height = ResizingDefaultSizes.Instance.DefaultResolutionHeight*ratio / Screen.height;
			viewportRect.x = 0;
			viewportRect.y = (1 - viewportRect.height) / 2f;
		}
		if (camera.rect != viewportRect) {
			camera.rect = viewportRect;
		}
	}
}

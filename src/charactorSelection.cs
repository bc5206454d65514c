/*
 * Shows one image at a time from _charImages and steps through them with next and back buttons,
 * keeping each button's disabled state in step with the ends of the list. The current image is
 * written to _imageObject's GUI texture and to every state texture of the character button, so the
 * button looks the same in any state. Selecting the character instantiates manager and loads
 * FirstLevel1.
 */
using UnityEngine;

public class charactorSelection : GUIItemsManager {
	
	public Texture2D []_charImages;
	public GUIItemButton _next;
	public GUIItemButton _prev;
	public GUIItemButton _charecterImageButton;
    public GameObject _imageObject;
	public GameObject manager;
	
	/// <summary>
	/// Start sets this to 0 before any event can use it.
	/// </summary>
	private int mi_index=3;
	// Use this for initialization
    void Start () 
	{	
        Init();
		// Child 3 is shown only while the index is 2 or more, so it starts hidden.
		transform.GetChild(3).gameObject.SetActive(false);
		mi_index=0;
		_prev.setDisabled(true);
		_imageObject.guiTexture.texture= _charImages[mi_index];
		_imageObject.GetComponent<GUIItemButton>()._texNormalState=_imageObject.GetComponent<GUIItemButton>()._texHoverState=_imageObject.GetComponent<GUIItemButton>()._texDisabledState=_imageObject.GetComponent<GUIItemButton>()._texSelectedState=_charImages[mi_index];
	}
	
	public override void OnSelectedEvent( GUIItem item )
	{
        // This section will just check if we are in  the correct GUIItemManager Configuration
        // If we respond to events while we are transitioning ( not Settled ) this may cause unwanted issues 
		if( meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null )
		{
			if(item.name == "forword")
			{
				// The handler does not clamp the index; it stays in range because next is disabled
				// at the last image and prev at the first. With four images, moving forward from 2
				// to 3 disables next.
				mi_index++;
				if(_charImages.Length-1==mi_index)
				{
					_next.setDisabled(true);
				}
				if(mi_index==1)
				{
					_prev.setDisabled(false);
				}
			  _imageObject.guiTexture.texture = _charImages[mi_index];
			_charecterImageButton._texNormalState=_charImages[mi_index];
			_charecterImageButton._texHoverState=_charImages[mi_index];
			_charecterImageButton._texSelectedState=_charImages[mi_index];
			_charecterImageButton._texDisabledState=_charImages[mi_index];
				if(mi_index>=2)
				{
					transform.GetChild(3).gameObject.SetActive(true);
				}
				else
				{
					transform.GetChild(3).gameObject.SetActive(false);
				}
			}
			if(item.name == "Back")
			{
				mi_index--;
				if(mi_index==0)
				{
					_prev.setDisabled(true);
				}
				// Stepping back from the last image re-enables next; with four images that happens
				// when the index drops to 2.
				if(_charImages.Length-2==mi_index)
				{
					_next.setDisabled(false);
				}
				_imageObject.guiTexture.texture = _charImages[mi_index];
				_charecterImageButton._texNormalState=_charImages[mi_index];
				_charecterImageButton._texHoverState=_charImages[mi_index];
				_charecterImageButton._texSelectedState=_charImages[mi_index];
				_charecterImageButton._texDisabledState=_charImages[mi_index];
				if(mi_index>=2)
				{
					transform.GetChild(3).gameObject.SetActive(true);
				}
				else
				{
					transform.GetChild(3).gameObject.SetActive(false);
				}
			}
			if(item.name=="Steven")
			{
				// The manager object is instantiated before the screen load starts.
				Instantiate(manager);
				_screenManager.LoadScreen("FirstLevel1");
			}
		}
	}
}

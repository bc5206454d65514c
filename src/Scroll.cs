/*
 * Manages a scrolling list of 63 decoration buttons named "1" to "63". Each button shows its
 * disabled texture when its PlayerPrefs key holds "FALSE" and its normal texture otherwise.
 * Selecting an unlocked decoration applies it through StevenFace, destroys the decoration screen
 * objects, and reactivates the chair and tools on FirstLevel1. Selecting a locked decoration
 * destroys the same objects and opens the in-app purchase popup for that decoration number.
 */
using UnityEngine;

public class Scroll : ScrollAndPaging {

	public StevenFace stevenface;
	
	private GameObject level1GO;
	
	void Start () {
		InitScroll();
		
		for(int i =0;i<63;i++)
		{string name_gameobject = (i+1).ToString();
			string level_string = "TOTAL_DECORATION_OPEN"+(i+1);
			// Only the exact value "FALSE" gives the disabled texture; any other value, including
			// an unset key, shows the normal one.
			if(PlayerPrefs.GetString(level_string)=="FALSE")
			{
			
				GameObject.Find(name_gameobject).GetComponent<GUIItemButton>().guiTexture.texture = GameObject.Find(name_gameobject).GetComponent<GUIItemButton>()._texDisabledState;
			
			}
			else
			{
				GameObject.Find(name_gameobject).GetComponent<GUIItemButton>().guiTexture.texture = GameObject.Find(name_gameobject).GetComponent<GUIItemButton>()._texNormalState;
			}
			
		}
		stevenface = GameObject.Find("stevenface").GetComponent<StevenFace>();
		level1GO = GameObject.Find("FirstLevel1");
	}
	
	/// <summary>
	/// Repeats the refresh done in Start so the button textures match the current PlayerPrefs
	/// values.
	/// </summary>
	public void UnlockTheDecorationButton()
	{
		
		for(int i =0;i<63;i++)
		{
			string name_gameobject = (i+1).ToString();
			string level_string = "TOTAL_DECORATION_OPEN"+(i+1);
			if(PlayerPrefs.GetString(level_string)=="FALSE")
			{
			
				GameObject.Find(name_gameobject).GetComponent<GUIItemButton>().guiTexture.texture = GameObject.Find(name_gameobject).GetComponent<GUIItemButton>()._texDisabledState;
			
			}
			else
			{
				GameObject.Find(name_gameobject).GetComponent<GUIItemButton>().guiTexture.texture = GameObject.Find(name_gameobject).GetComponent<GUIItemButton>()._texNormalState;
			}
		}
	}
	
	public override void OnSelectedEvent(GUIItem item)
	{
		Debug.Log ("--- In Derived class event handle : " + item.name);
	// Selections are acted on only in the Settled state and only when a screen manager is set.
	if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			if(_screenManager != null)
			{
				// The button's name is its decoration number, so int.Parse throws for any item
				// whose name is not an integer.
				int setDecolevel = int.Parse(item.name);
			
				string level_string = "TOTAL_DECORATION_OPEN"+setDecolevel;
				
				GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(0);
				
				
				
				// Only the exact string "TRUE" counts as unlocked; any other value goes to the
				// purchase path.
				if(PlayerPrefs.GetString(level_string)=="TRUE")
				{
					stevenface.enabled =true;
					stevenface.SetBoolValueForBuyStarsAndCoins(true);
					stevenface.SetDimondOnTeeth(setDecolevel);
					// Each object is looked up again for the Destroy call, and any object that is
					// absent is skipped.
					if (GameObject.Find("DecorationScreenManager(Clone)")) {
						Object.Destroy (GameObject.Find ("DecorationScreenManager(Clone)"));
					}
					if (GameObject.Find ("decorationbg(Clone)")) {
						Object.Destroy (GameObject.Find ("decorationbg(Clone)"));
					}
					if (GameObject.Find ("subscreen manager(Clone)")) {
						Object.Destroy (GameObject.Find ("subscreen manager(Clone)"));
					}
					if (GameObject.Find ("Decorationscreen(Clone)")) {
						Object.Destroy (GameObject.Find ("Decorationscreen(Clone)"));
					}
					
					// Returns play to the level by showing the chair and re-enabling tool touches.
					level1GO.GetComponent<Level1>().ChairGo.SetActive(true); 
					GameObject.Find("FirstLevel1").GetComponent<Tools> ().enabled = true;
					GameObject.Find("FirstLevel1").GetComponent<Tools>().setToolTouchAtPurchesingTime(true);
				}
				else
				{
					StartPurcheseforTheDecoration(setDecolevel);
				} 
			}
		}
		else
		{
			return;
		}
		
	}
	
	/// <summary>
	/// Clears the same decoration screen objects as the unlocked path, then passes the decoration
	/// number to the purchase popup.
	/// </summary>
	private void StartPurcheseforTheDecoration(int decorno)
	{
		
		if (GameObject.Find("DecorationScreenManager(Clone)")) {
						Object.Destroy (GameObject.Find ("DecorationScreenManager(Clone)"));
					}
		if (GameObject.Find ("decorationbg(Clone)")) {
						Object.Destroy (GameObject.Find ("decorationbg(Clone)"));
					}
		if (GameObject.Find ("subscreen manager(Clone)")) {
						Object.Destroy (GameObject.Find ("subscreen manager(Clone)"));
					}
		if (GameObject.Find ("Decorationscreen(Clone)")) {
						Object.Destroy (GameObject.Find ("Decorationscreen(Clone)"));
					}
		GameObject.Find("InAppPurcheseGO").GetComponent<InAppPurcheseScript>().DisplaypopUpForInAppPurcheseDecoration(decorno);
		
	}

}

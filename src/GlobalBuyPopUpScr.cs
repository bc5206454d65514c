/*
 * Popup that initialises its GUIItemsManager base in Start and logs each selected item's name.
 */
using UnityEngine;

public class GlobalBuyPopUpScr : GUIItemsManager
{
	void Start () 
	{
		Init();
	}

	public override void OnSelectedEvent(GUIItem item)
	{
		Debug.Log("----- In Derived class event handle : " + item.name);
		
		if(item.name == "BuyBtn")
		{
		}
		else if(item.name == "CancleBtn")
		{
			
		}
	}
}

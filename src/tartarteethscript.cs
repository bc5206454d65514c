/*
 * Screen manager whose only handled event is an item named back, which loads FirstLevel1 once
 * settled with a screen manager.
 */
using UnityEngine;

public class tartarteethscript : GUIItemsManager 
{
	void Start () 
	{
		Init();
	}
	
	public override void OnSelectedEvent( GUIItem item )
	{
		if( meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null )
		{
			Debug.Log( "----- In Derived class event handle : " + item.name );
			if( item.name == "back" )
			{
				_screenManager.LoadScreen("FirstLevel1");
			}
		}
	}
}

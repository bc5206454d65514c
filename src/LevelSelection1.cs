using UnityEngine;

public class LevelSelection1 : GUIItemsManager
{
	// Use this for initialization
	void Start ()
	{
		Init();
		
	}

	
	//----calls when we are select the left , right buttons and tools small and big rect----
	public override void OnSelectedEvent(GUIItem item)
	{	
		// Presses are ignored until the manager has settled and a screen manager exists.
		if ( meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null )
    	{       
		Debug.Log("----- In Derived class event handle : "+item.name);
		if (item.name == "WorkShop") {
			// These three load an empty screen name.
			_screenManager.LoadScreen("");
		} else if (item.name == "Rush Hour") {
			_screenManager.LoadScreen("");
		} else if (item.name == "Restore") {
			_screenManager.LoadScreen("");
		} else if (item.name == "Return.") {
			_screenManager.LoadScreen("MainMenu");
		} else if (item.name == "forword") {
            _screenManager.LoadScreen("Steven");
		}
		}
	}
}

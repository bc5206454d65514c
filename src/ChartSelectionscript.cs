/*
 * Once the inherited state is Settled and a screen manager exists, "Play" loads the "Steven"
 * screen and "Moregames" loads "ChartSelection".
 */
using UnityEngine;


public class ChartSelectionscript : GUIItemsManager
{
	void Start () {
		Init();
	}

	public override void OnSelectedEvent( GUIItem item )
	{
		if( meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null){
			Debug.Log("----- In Derived class event handle : " + item.name);
			if(item.name == "Play")
				_screenManager.LoadScreen("Steven");
			else if(item.name == "Moregames")
				_screenManager.LoadScreen("ChartSelection");
		}
	}

}

using UnityEngine;
using System.IO; //For using File streams
using System.Text; //For using Encoding


/// <summary>
/// Once the inherited state is Settled and a screen manager exists, selecting "back" loads the
/// "FirstLevel1" screen; other items do nothing.
/// </summary>
public class yellowteethscript : GUIItemsManager
{
	void Start () {
	Init();
	}

	public override void OnSelectedEvent( GUIItem item )
	{
		if( meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null){
			Debug.Log("----- In Derived class event handle : " + item.name);
			if(item.name == "back")
			{
				_screenManager.LoadScreen("FirstLevel1");

			}


		}
	}

}

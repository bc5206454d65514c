using UnityEngine;
using System.IO; //For using File streams
using System.Text; //For using Encoding


/// <summary>
/// After Init, the StevenFace on "stevenface" is cached. Once settled with a screen manager, any
/// selected item closes the "subscreenmanager(Clone)" screen manager. It also re-enables
/// FirstLevel1's Tray and calls SetTeethFromBlackToWhite(1).
/// </summary>
public class teethselectionscript : GUIItemsManager
{
	public StevenFace stevenface;
	void Start () {
	Init();
			stevenface=GameObject.Find("stevenface").GetComponent<StevenFace>() ;
	}

	public override void OnSelectedEvent( GUIItem item )
	{

		if( meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null){
			Debug.Log("----- In Derived class event handle : " + item.name);
			GameObject.Find("subscreenmanager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
			GameObject.Find("FirstLevel1").GetComponent<Tray>().enabled=true;
			stevenface.SetTeethFromBlackToWhite(1);
		}
	}

}

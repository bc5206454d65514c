/*
 * Settings screen that shows a full-screen ad on start. It then polls the external handler's
 * IsMicOn every half second to show the opt-out button that matches the mic state. Pressing an
 * opt-out button sends a MicStatus request whose callback refreshes the buttons at once. Back,
 * which also shows an ad, or Escape destroys this object and loads scene 1.
 */
using UnityEngine;

public class SeetngDemo : GUIItemsManager
{
	public GameObject _OptOutoff;
	public GameObject _OptOutOn;
	public GameObject _Close;
			
	void Start () 
	{
		Init();
		InvokeRepeating("SetMicButtonStatus",0,0.5f);
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads , string.Empty , null);
	}
	
	public override void OnSelectedEvent(GUIItem item)
	{
		if(item.name == "OptoutOn")
		{
			Debug.Log("Mic Status 1");
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.MicStatus , "1" , MicCallback);	
		}		
		
		if(item.name == "OptoutOFF")
		{
			Debug.Log("Mic status 0");
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.MicStatus , "0" , MicCallback);	
		}
		
		if(item.name == "BackToScreen")
		{
			Debug.Log("Back To Screen");
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads , string.Empty , null);
			Destroy(this.gameObject);
			Application.LoadLevel(1);
		}
	}
	
	void MicCallback(eEXTERNAL_REQ_TYPE requestType , string requestedID , string result)
	{
		SetMicButtonStatus();
	}

	void Update()
	{
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			Destroy(this.gameObject);
			Application.LoadLevel(1);
		}
	}
	void SetMicButtonStatus()
	{
		bool isMicOn = ExternalInterfaceHandler.Instance.IsMicOn;
		Debug.Log("Mic Statsu Checking");
		if(isMicOn)
		{
			// Exactly one of the two buttons is active at a time: the off one while the mic is on.
			_OptOutoff.gameObject.SetActive(true);
			_OptOutOn.gameObject.SetActive(false);
		}
		else
		{
			_OptOutoff.gameObject.SetActive(false);
			_OptOutOn.gameObject.SetActive(true);
		}
	}	
}

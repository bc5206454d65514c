using UnityEngine;

public delegate void ExternalInterfaceCallback(eEXTERNAL_REQ_TYPE requestType, string requestedId, string result);

/// <summary>
/// The one bridge to the phone's native plug-in (ads, store, analytics, mic). Its single instance
/// outlives scene loads; each request goes to the plug-in and the plug-in's answer comes back to the
/// callback of that request.
/// </summary>
public class ExternalInterfaceHandler
{
	private static ExternalInterfaceHandler instance = null;

	public static ExternalInterfaceHandler Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new ExternalInterfaceHandler();
			}
			return instance;
		}
	}

	public bool IsMicOn
	{
		get { return NativePlugin.IsMicOn; }
	}

	public void SendRequest(eEXTERNAL_REQ_TYPE requestType, string requestedId, ExternalInterfaceCallback callback = null)
	{
		Debug.Log("Native request " + requestType + " '" + requestedId + "'");
		NativePlugin.Send(requestType.ToString(), requestedId, delegate(string result)
		{
			Debug.Log("Native answer " + requestType + " '" + requestedId + "': " + result);
			if (callback != null)
			{
				callback(requestType, requestedId, result);
			}
		});
	}
}

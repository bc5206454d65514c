/*
 * Sends the external Initialize request on start, then loads the scene at build index 1 after four
 * seconds.
 */
using UnityEngine;

public class LoadingScene : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Initialize, string.Empty, null);
		Invoke("LoadGame",4);
	}
	
	
	void LoadGame()
	{
		Debug.Log("Loading Scene Loading");
		
		Application.LoadLevel(1); 
	}
}

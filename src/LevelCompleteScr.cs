/*
 * Shows the level-complete screen. Every enable requests a full-screen ad; Start reads the saved
 * level number, shows it minus one with that level's tool image and sizes the texts to the screen;
 * OK returns to level selection.
 */
using UnityEngine;

public class LevelCompleteScr : GUIItemsManager
{
	public GameObject LevelNoTextInst;
	public GameObject UnLockedToolGO;
	public GameObject steavenfaceGO;
	public Texture2D[] ToolImageNo;
	private int m_FontValue;
	void OnEnable()
	{
        Debug.Log("Full Screen Ads");
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, string.Empty, null);
	}
	// Use this for initialization
	void Start()
	{
		Init();
		// Integer division: a 1280-pixel-wide screen gives 85.
		m_FontValue = Screen.width/15;
		// GetInt returns 0 when the key is missing, so the text reads -1 and image index 0 is
		// used.
		int LevelNo = PlayerPrefs.GetInt("CURRENTGAMELEVELNO");
		LevelNoTextInst = GameObject.Find("LevelNoText");
		// A stored 3 displays "2", while the tool image below uses index 3, which must be below
		// ToolImageNo.Length.
		LevelNoTextInst.GetComponent<GUIText>().text = (LevelNo-1).ToString();
		LevelNoTextInst.GetComponent<GUIText>().color = Color.black;
		GameObject.Find ("TooImg").GetComponent<GUITexture> ().texture = ToolImageNo [LevelNo];
		//-----setting font sizer for text---
		GameObject.Find("ItemUnlockedText").GetComponent<GUIText>().fontSize = m_FontValue;
		GameObject.Find("LevelCompleteText").GetComponent<GUIText>().fontSize = m_FontValue;
		GameObject.Find("LevelNoText").GetComponent<GUIText>().fontSize = m_FontValue;
	}
	
	//----calls when we are select the left , right buttons and tools small and big rect----
	public override void OnSelectedEvent(GUIItem item)
	{
		Debug.Log("----- In Derived class event handle : "+item.name);
		if (item.name == "OkBtn") {
			// The flag is set before the load request, as in the other scene changes.
			GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().setboolValueForLevelScene();	
			GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().LoadLevelSelectionScene();		
		} 
		else if (item.name == " ") {
				
		}
	}
}

using UnityEngine;

/// <summary>
/// The colour screen: buttons "1" to "10". An unlocked colour ("TOTAL_COLOR_OPENED" plus the number
/// is "TRUE") loads the colour tool and goes back to the tools; a locked one opens the buy popup.
/// </summary>
public class ColorScript : GUIItemsManager
{
	private Color[] m_arrColors = {
		new Color(1f, 1f, 1f, 1f),
		new Color(1f, 0.75f, 0.8f, 1f),
		new Color(0.6f, 0.85f, 1f, 1f),
		new Color(1f, 0f, 0f, 1f),
		new Color(1f, 0.5f, 0f, 1f),
		new Color(1f, 0.92f, 0.016f, 1f),
		new Color(0f, 1f, 0f, 1f),
		new Color(0f, 0f, 1f, 1f),
		new Color(0.6f, 0.2f, 0.8f, 1f),
		new Color(0f, 0f, 0f, 1f),
	};

	void Start()
	{
		Init();
		UnlockThecolorButton();
	}

	/// <summary>
	/// Shows each colour button of the open colour screen as unlocked or locked.
	/// </summary>
	public void UnlockThecolorButton()
	{
		for (int i = 1; i <= 10; i++)
		{
			GUIItemButton button = GameObject.Find(i.ToString()).GetComponent<GUIItemButton>();
			if (PlayerPrefs.GetString("TOTAL_COLOR_OPENED" + i) == "TRUE")
			{
				button.guiTexture.texture = button._texNormalState;
			}
			else
			{
				button.guiTexture.texture = button._texDisabledState;
			}
		}
	}

	public override void OnSelectedEvent(GUIItem item)
	{
		if (meState != eGUI_ITEMS_MANAGER_STATE.Settled || _screenManager == null)
		{
			return;
		}
		int colorNo = int.Parse(item.name);
		GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(0);
		Destroy(gameObject);
		if (PlayerPrefs.GetString("TOTAL_COLOR_OPENED" + colorNo) == "TRUE")
		{
			Destroy(GameObject.Find("subscreen manager(Clone)"));
			StevenFace stevenface = GameObject.Find("stevenface").GetComponent<StevenFace>();
			stevenface.enabled = true;
			stevenface.SetBoolValueForBuyStarsAndCoins(true);
			stevenface.SetTeethColor(m_arrColors[colorNo - 1], colorNo);
			GameObject level1GO = GameObject.Find("FirstLevel1");
			level1GO.GetComponent<Level1>().ChairGo.SetActive(true);
			level1GO.GetComponent<Tools>().enabled = true;
			level1GO.GetComponent<Tools>().setToolTouchAtPurchesingTime(true);
		}
		else
		{
			GameObject.Find("InAppPurcheseGO").GetComponent<InAppPurcheseScript>().DisplaypopUpForInAppPurcheseColor(colorNo);
		}
	}
}

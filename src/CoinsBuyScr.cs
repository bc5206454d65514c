using UnityEngine;

/// <summary>
/// The coin shop (CoinsBuy). Its free-coins button opens the video popup, which pays the coins and
/// closes the shop; settouchenable lets the shop take taps again once the popup is done.
/// </summary>
public class CoinsBuyScr : GUIItemsManager
{
	public GameObject _videoAdsPopUp;
	private bool m_bTouch = true;

	void Start()
	{
		Init();
	}

	public void settouchenable()
	{
		m_bTouch = true;
	}

	public override void OnSelectedEvent(GUIItem item)
	{
		if (meState != eGUI_ITEMS_MANAGER_STATE.Settled || !m_bTouch)
		{
			return;
		}
		if (item.name == "FreeCoinsBtn")
		{
			m_bTouch = false;
			Instantiate(_videoAdsPopUp);
		}
	}
}

using UnityEngine;

/// <summary>
/// The coin shop (CoinsBuy). Its free-coins button opens the video popup, which pays the coins and
/// closes the shop; settouchenable lets the shop take taps again once the popup is done. The popup
/// belongs to the shop and goes when the shop goes.
/// </summary>
public class CoinsBuyScr : GUIItemsManager
{
	public GameObject _videoAdsPopUp;
	private GameObject m_videoAdsPopUp;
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
			m_videoAdsPopUp = (GameObject)Instantiate(_videoAdsPopUp);
		}
	}

	void OnDisable()
	{
		if (m_videoAdsPopUp)
		{
			Destroy(m_videoAdsPopUp);
		}
	}
}

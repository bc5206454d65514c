using UnityEngine;

/// <summary>
/// A screen whose items sit on one content object, its first child. A vertical drag moves the
/// content between the scroller's start and end positions, so a list longer than the screen can be
/// reached; a tap that ends on an item still goes to OnSelectedEvent.
/// </summary>
public class ScrollAndPaging : GUIItemsManager
{
	public ScrollerData _scrollerData;
	private Transform m_content;
	// 0 with the content at _StartPosition, 1 at _EndPosition.
	private float m_fScroll;
	private bool m_bDragging;
	private float m_fLastMouseY;

	protected void InitScroll()
	{
		Init();
		m_content = transform.GetChild(0);
		m_fScroll = 0;
		m_content.position = _scrollerData._StartPosition;
	}

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			m_bDragging = true;
			m_fLastMouseY = Input.mousePosition.y;
		}
		if (Input.GetMouseButtonUp(0))
		{
			m_bDragging = false;
		}
		if (!m_bDragging || m_content == null)
		{
			return;
		}
		// A drag of the whole span (in screen heights) scrolls from one end to the other.
		float span = _scrollerData._EndPosition.y - _scrollerData._StartPosition.y;
		m_fScroll += (Input.mousePosition.y - m_fLastMouseY) / Screen.height / span;
		if (m_fScroll < 0)
		{
			m_fScroll = 0;
		}
		if (m_fScroll > 1)
		{
			m_fScroll = 1;
		}
		m_fLastMouseY = Input.mousePosition.y;
		m_content.position = Vector3.Lerp(_scrollerData._StartPosition, _scrollerData._EndPosition, m_fScroll);
	}
}

using UnityEngine;

/// <summary>
/// Base of every screen script. The screen's GUIItems hand their taps to OnSelectedEvent. Init takes
/// the ScreenManager that showed the screen (none for a screen placed in the scene) and settles the
/// screen; that ScreenManager moves it on to Exiting when it loads the next one.
/// </summary>
public class GUIItemsManager : MonoBehaviour
{
	protected eGUI_ITEMS_MANAGER_STATE meState = eGUI_ITEMS_MANAGER_STATE.Enter;
	protected ScreenManager _screenManager;
	// Set by the ScreenManager that instantiated this screen, before the screen's Start.
	internal ScreenManager m_shownBy;

	protected void Init()
	{
		_screenManager = m_shownBy;
		meState = eGUI_ITEMS_MANAGER_STATE.Settled;
	}

	internal void Exit()
	{
		meState = eGUI_ITEMS_MANAGER_STATE.Exiting;
		Destroy(gameObject);
	}

	public virtual void OnSelectedEvent(GUIItem item)
	{
	}
}

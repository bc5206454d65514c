/*
 * Menu screen on top of GUIItemsManager: Start runs Init, and selected items named Play or
 * Moregames load another screen through the inherited screen manager.
 */
using UnityEngine;

public class level1script : GUIItemsManager
{
    private void Start()
    {
        Init();
    }

    public override void OnSelectedEvent(GUIItem item)
    {
        // Both checks must pass, so taps during enter or exit animations, or with no screen
        // manager, do nothing.
        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
        {
            Debug.Log ("----- In Derived class event handle : " + item.name);
			if (item.name == "Play")
			{
				_screenManager.LoadScreen ("level1");
			}
			
            else if (item.name == "Moregames")
			{
				_screenManager.LoadScreen ("LevalSelection");
			}
        }
    }
}

using UnityEngine;

/// <summary>
/// An item of a screen: an object with a GUITexture. A tap that ends inside it goes to
/// OnSelectedEvent of the GUIItemsManager that owns it.
/// </summary>
public class GUIItem : MonoBehaviour
{
	public GUIItemsManager _itemsManager;
	protected bool m_bDisabled;

	void Update()
	{
		if (!m_bDisabled && Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition, Camera.main))
		{
			_itemsManager.OnSelectedEvent(this);
		}
	}
}

using UnityEngine;

/// <summary>
/// A GUIItem with a texture for each state. A disabled button shows its disabled texture and sends
/// no taps.
/// </summary>
public class GUIItemButton : GUIItem
{
	public Texture2D _texNormalState;
	public Texture2D _texHoverState;
	public Texture2D _texSelectedState;
	public Texture2D _texDisabledState;

	public void setDisabled(bool disabled)
	{
		m_bDisabled = disabled;
		guiTexture.texture = disabled ? _texDisabledState : _texNormalState;
	}
}

using UnityEngine;

/// <summary>
/// The second tool tray, which Forword turns on once the patient is cured: the colour tool (tool 8,
/// toolRect2) and the decoration tool (tool 9, toolRect3). A tap on a bought tool opens its screen
/// (Colorscreen or decorationbg); dragging it carries it over the teeth, where StevenFace colours or
/// decorates them, and it goes home on release. A tool not bought opens the buy popup.
/// </summary>
public class Tools : MonoBehaviour
{
	/// <summary>
	/// Static, so StevenFace can lock both tools once Done is pressed and free them for the next
	/// patient.
	/// </summary>
	public static bool TouchfordoneButton;

	public Texture2D toolImage2;
	public Rect toolRect2;
	public Texture2D toolImage3;
	public Rect toolRect3;

	// TOOL8 and TOOL9 bought.
	bool[] m_bInAppPurchese = new bool[2];
	bool m_bTouch;
	// 2 while the colour tool is held, 3 for the decoration tool, 0 for none.
	int m_iHeldTool;
	Rect m_RTakenFrom;

	//Lays both tools out at home and reads which of them are bought. The level's tool set only gates
	//the tray's tools: these two come after a patient is cured and need only buying.
	public void DisplayTools(int toolsUnlockNo)
	{
		m_bTouch = true;
		setboothTheToolposition();
		for (int i = 0; i < 2; i++)
		{
			m_bInAppPurchese[i] = PlayerPrefs.GetString("TOOL" + (i + 8)) == "TRUE";
		}
	}

	public void setToolTouchAtPurchesingTime(bool boolVal)
	{
		m_bTouch = boolVal;
	}

	public void UnLockSpecificToolInTools(int toolNo)
	{
		m_bTouch = true;
		m_bInAppPurchese[toolNo - 8] = true;
	}

	public void setboothTheToolposition()
	{
		m_iHeldTool = 0;
		toolRect2 = ResolutionHelper(new Rect(100f, 372f, 40f, 90f));
		toolRect3 = ResolutionHelper(new Rect(180f, 372f, 40f, 90f));
	}

	void Update()
	{
		if (!m_bTouch || !TouchfordoneButton)
		{
			return;
		}
		// GUI rects measure y from the top, the mouse from the bottom.
		Vector2 mouse = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		if (Input.GetMouseButtonDown(0))
		{
			if (toolRect2.Contains(mouse))
			{
				TakeTool(2, toolRect2);
			}
			else if (toolRect3.Contains(mouse))
			{
				TakeTool(3, toolRect3);
			}
		}
		// A held tool follows the mouse with the same offset as the tray's tools.
		if (m_iHeldTool == 2)
		{
			toolRect2.center = new Vector2(mouse.x + toolRect2.width / 20, mouse.y - toolRect2.height / 3);
		}
		if (m_iHeldTool == 3)
		{
			toolRect3.center = new Vector2(mouse.x + toolRect3.width / 20, mouse.y - toolRect3.height / 3);
		}
		if (Input.GetMouseButtonUp(0) && m_iHeldTool != 0)
		{
			int tool = m_iHeldTool;
			setboothTheToolposition();
			// Released where it was taken: a tap, which opens the tool's screen.
			if (m_RTakenFrom.Contains(mouse))
			{
				m_bTouch = false;
				StevenFace stevenface = GetComponent<Level1>().stevenface;
				stevenface.enabled = false;
				stevenface.SetColorAndDecorationScriptStateOnPurchese(true, tool - 1);
			}
		}
	}

	void TakeTool(int tool, Rect home)
	{
		if (!m_bInAppPurchese[tool - 2])
		{
			m_bTouch = false;
			GameObject.Find("InAppPurcheseGO").GetComponent<InAppPurcheseScript>().DisplaypopUpForInAppPurchese(tool + 6);
			return;
		}
		GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(13);
		m_iHeldTool = tool;
		m_RTakenFrom = home;
	}

	void OnGUI()
	{
		GUI.depth = -1;
		DrawTool(toolRect2, toolImage2, m_bInAppPurchese[0]);
		DrawTool(toolRect3, toolImage3, m_bInAppPurchese[1]);
	}

	// A tool not bought is drawn faded, as the tray draws its locked tools.
	void DrawTool(Rect rect, Texture2D image, bool bought)
	{
		GUI.color = bought ? Color.white : new Color(1.0f, 1.0f, 1.0f, 0.5f);
		GUI.DrawTexture(rect, image);
		GUI.color = Color.white;
	}

	/// <summary>
	/// Scales a rect from the 320x480 design space to the screen, as Tray does.
	/// </summary>
	Rect ResolutionHelper(Rect rect)
	{
		float widthFactor = (float)Screen.width / 320;
		float heightFactor = (float)Screen.height / 480;
		return new Rect(rect.x * widthFactor, rect.y * heightFactor, rect.width * widthFactor, rect.height * heightFactor);
	}
}

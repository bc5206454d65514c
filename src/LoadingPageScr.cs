/*
 * Draws a full-screen loading background and label while its flag is true; setLoadingPageBoolval
 * toggles it, and Start clears it.
 */
using UnityEngine;

public class LoadingPageScr : MonoBehaviour
{

	private bool m_bForLoadingPage;
	public Texture2D LoadingBgTexture;
	public Texture2D LoadingCircleTexture;
	public GUIStyle LoadingTxtStyle;
	private int m_rotationCount;
	private Vector2 pivotPoint;
	// Use this for initialization
	void Start ()
	{
		m_bForLoadingPage = false;
		m_rotationCount = 0;
		pivotPoint = new Vector2(Screen.width / 2, Screen.height / 2);	
	}
	public void setLoadingPageBoolval(bool boolval)
	{
		m_bForLoadingPage = boolval;
		if (m_bForLoadingPage) 
		{
			m_rotationCount = 0;
		}
	}
	public void OnGUI()
	{
	if (m_bForLoadingPage) 
	{
			// A lower depth draws above OnGUI calls with higher depth values.
			GUI.depth = -50;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),LoadingBgTexture);
			// A width of 1080 gives a font size of 72.
			LoadingTxtStyle.fontSize = Screen.width/15;
			GUI.color = new Color(1,1,1,1);
			GUI.contentColor = Color.white;
			GUI.Label(new Rect(Screen.width/4f,Screen.height/2f,Screen.width/2f,Screen.height/20f),"Loading . . .",LoadingTxtStyle);
	}
	}
	// Update is called once per frame
	void Update ()
	{
		if (m_bForLoadingPage) 
		{
			m_rotationCount = m_rotationCount + 5;
		}
	}
}

using UnityEngine;

/// <summary>
/// Shows one screen at a time, picked by name from its screen prefabs; the screen appears as
/// "name(Clone)". A manager given a first screen shows it when it starts, one without waits for
/// LoadScreen.
/// </summary>
public class ScreenManager : MonoBehaviour
{
	public GameObject[] _screens;
	public string _firstScreen;
	private GameObject m_currentScreen;

	void Start()
	{
		if (!string.IsNullOrEmpty(_firstScreen))
		{
			LoadScreen(_firstScreen);
		}
	}

	public void LoadScreen(string screenName)
	{
		GameObject screenPrefab = null;
		foreach (GameObject screen in _screens)
		{
			if (screen.name == screenName)
			{
				screenPrefab = screen;
			}
		}
		if (screenPrefab == null)
		{
			Debug.LogError("ScreenManager " + name + " has no screen named '" + screenName + "'");
			return;
		}
		ExitScreen(m_currentScreen);
		// A screen is on screen once: the copy shown before, by this or another manager, goes.
		ExitScreen(GameObject.Find(screenName + "(Clone)"));
		m_currentScreen = (GameObject)Instantiate(screenPrefab);
		GUIItemsManager itemsManager = m_currentScreen.GetComponent<GUIItemsManager>();
		if (itemsManager != null)
		{
			itemsManager.m_shownBy = this;
		}
	}

	public void closeScreenManager()
	{
		ExitScreen(m_currentScreen);
		Destroy(gameObject);
	}

	static void ExitScreen(GameObject screen)
	{
		if (!screen)
		{
			return;
		}
		GUIItemsManager itemsManager = screen.GetComponent<GUIItemsManager>();
		if (itemsManager != null)
		{
			itemsManager.Exit();
		}
		else
		{
			Destroy(screen);
		}
	}
}

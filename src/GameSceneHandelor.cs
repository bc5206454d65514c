/*
 * Switches the game between main menu, level selection and gameplay by turning the referenced
 * GameObjects on and off. Three private flags form a one-step gate. LoadMainMenuScene runs only
 * while the first is set and then arms the second; LoadLevelSelectionScene needs the second and
 * arms the third. LoadGamePlayScene needs the third and clears all three, so a repeated or
 * out-of-order call returns with no effect. The setboolValue methods re-arm the gate for the home,
 * restart and level-select buttons, and on quit a minute value is worked out from the
 * BONUS_COINS_TIME timestamp.
 */
using UnityEngine;

public class GameSceneHandelor : MonoBehaviour {
	#region Game Objects
	public GameObject ScreenManager_1;
	public GameObject mainPage;
	public GameObject LoadingSceneGO;
	public GameObject FirstLevel1;	
	public GameObject GPStoreXmlDataGO;
	public GameObject InAppPurcheseGO;
	public GameObject stevenfaceGO;
	public GameObject LevelSelectionSceneGO;
    public GameObject TimerGO;
    public GameObject WritingXmlReaderGO;
	#endregion


	#region Public Variables
	public bool BoolForSettingResolution;
	#endregion


	#region Private Variables
	private bool m_bforGameScene1;
	private bool m_bforGameScene2;
	private bool m_bforGameScene3;
	private int m_iminutDiffVal;
	#endregion


	// Use this for initialization
	void Start () {
		BoolForSettingResolution = true;
		m_bforGameScene1 = true;
		m_bforGameScene2 = false;
		m_bforGameScene3 = false;

		m_iminutDiffVal = 0;

		LoadingSceneGO.GetComponent<LoadingPageScr>().setLoadingPageBoolval (false);
		LoadMainMenuScene ();
	}

	public void LoadMainMenuScene(){

		if (!m_bforGameScene1) {
			return;
		}
		m_bforGameScene1 = false;
		m_bforGameScene2 = true;
		m_bforGameScene3 = false;

		ScreenManager_1.SetActive (true);
		// GameObject.Find only returns active objects, so an active cloned main page is found, has
		// its coin values refreshed, and is then hidden.
		if (GameObject.Find ("Mainpage(Clone)")) {
			GameObject.Find ("Mainpage(Clone)").SetActive(true);
			GameObject.Find ("Mainpage(Clone)").GetComponent<Mainpagescript>().SetAllTheCoinsCointValue();
			GameObject.Find ("Mainpage(Clone)").SetActive(false);
		}

		// Unity's bool conversion skips this block when mainPage is unassigned or destroyed.
		if (mainPage) {
			mainPage.SetActive(true);
			mainPage.GetComponent<Mainpagescript>().SetAllTheCoinsCointValue();
		}

		LevelSelectionSceneGO.SetActive (false);

		TimerGO.SetActive (false);
		WritingXmlReaderGO.SetActive (false);

		FirstLevel1.SetActive (false);	
		GPStoreXmlDataGO.SetActive (false);
		InAppPurcheseGO.SetActive (false);
	}	

	public void resetAllThePlayerPrefabe(){
		// The reseed runs only while FIRST_LAUNCH is 0, as the menu's Yes button also sets it.
		PlayerPrefs.SetInt("FIRST_LAUNCH",0);
		// Both the cloned and the scene-named main page are reseeded, each only if it is found
		// active.
		if (GameObject.Find ("Mainpage(Clone)")) {
			GameObject.Find ("Mainpage(Clone)").GetComponent<Mainpagescript>().SaveAllTheDataAtFirstLaunchOfLevel();
		}
		if (GameObject.Find ("Mainpage")) {
			GameObject.Find ("Mainpage").GetComponent<Mainpagescript>().SaveAllTheDataAtFirstLaunchOfLevel();
		}
	}

	public void LoadLevelSelectionScene(){
		if (!m_bforGameScene2) {
						return;
				}
		m_bforGameScene1 = false;
		m_bforGameScene2 = false;
		m_bforGameScene3 = true;

		ScreenManager_1.SetActive (false);
		mainPage.SetActive (false);

		if (GameObject.Find ("Mainpage(Clone)")) 
		{
			GameObject.Find ("Mainpage(Clone)").GetComponent<Mainpagescript>().enabled=false;
		}

		LevelSelectionSceneGO.SetActive (true);
		// Each panel is activated before its reset call, so the reset runs on an active object;
		// the timer's reset re-creates its seconds array.
		LevelSelectionSceneGO.GetComponent<LevelSelection>().resetAllThingsofGame();

		TimerGO.SetActive(true);
		TimerGO.GetComponent<DataMasterTimer>().resetAllThingsofGame();
        WritingXmlReaderGO.SetActive(true);
		WritingXmlReaderGO.GetComponent<writingXmlReader>().resetAllThingsofGame();


		FirstLevel1.SetActive (false);	
		GPStoreXmlDataGO.SetActive (false);
		InAppPurcheseGO.SetActive (false);

		// Any level-complete popup clone still present is destroyed.
		if(GameObject.Find("LevelCompletPopUp(Clone)"))
		{
			Destroy(GameObject.Find ("LevelCompletPopUp(Clone)"));
		}
	}	

	public void LoadGamePlayScene(){
		if (!m_bforGameScene3) {
						return;
				}
		m_bforGameScene1 = false;
		m_bforGameScene2 = false;
		m_bforGameScene3 = false;

		ScreenManager_1.SetActive (false);
		LevelSelectionSceneGO.SetActive (false);

		TimerGO.SetActive (false);
		WritingXmlReaderGO.SetActive(false);

		FirstLevel1.SetActive (true);	
		GPStoreXmlDataGO.SetActive (true);
		InAppPurcheseGO.SetActive (true);

		// The level is reset only after it and its store objects are active.
		FirstLevel1.GetComponent<Level1>().resetAllThingsofGame();
	}	
	/// <summary>
	/// Re-arms only the main-menu step, so LoadMainMenuScene can run again.
	/// </summary>
	public void setboolValueAtHomeButtonClick(){
		m_bforGameScene1 = true;
		m_bforGameScene2 = false;
		m_bforGameScene3 = false;
	}
	/// <summary>
	/// Arms only the gameplay step, so LoadGamePlayScene runs next.
	/// </summary>
	public void setboolValueAtRestartButtonClick(){
		m_bforGameScene1 = false;
		m_bforGameScene2 = false;
		m_bforGameScene3 = true;
	}
	/// <summary>
	/// Arms only the level-selection step.
	/// </summary>
	public void setboolValueForLevelScene(){
		m_bforGameScene1 = false;
		m_bforGameScene2 = true;
		m_bforGameScene3 = false;
	}
	// Update is called once per frame
	void Update () {
	
	}

	//On application quit, computing the time left from the value stored
	//in key named as" BONUS_COINS_TIME "
	void OnApplicationQuit()
	{
		SetTimeValueForNotificationDisplay(); 
	}

	void SetTimeValueForNotificationDisplay()
	{
		System.DateTime newTime = System.DateTime.Now;
		// Parses the ToBinary string stored under BONUS_COINS_TIME back into a DateTime.
		long binaryTime = System.Convert.ToInt64(PlayerPrefs.GetString("BONUS_COINS_TIME"));
		System.DateTime oldTime = System.DateTime.FromBinary(binaryTime);
		
		System.TimeSpan difference = newTime.Subtract(oldTime);
		
		int day = difference.Days;
		int hr = difference.Hours;
		int min = difference.Minutes;
		
		// One day or more, or two hours or more, adds 180, which always reaches the 120 branch;
		// one full hour adds 60, so 1 h 40 min gives 100.
		if(day>=1 || hr>=2)
		{
			min += 180;
		}
		else if(hr>=1)
		{
			min += 60*hr;
		}	
		
		// 120 = 2 hr
		//90 = 1.30 hr
		// 60 = 1 hr 
		//30 = 0.30 hr
		
		if(min>=120)
		{
			// Two hours or more pins the value at 1.
			m_iminutDiffVal = 1;
		}
		else if(min>=90)
		{
			// Subtracts only the minutes component: for 1 h 40 min, min is 100, this branch runs,
			// and the result is 120 - 40 = 80.
			m_iminutDiffVal = 120 - difference.Minutes;
		}
		else if(min>=60)
		{
			m_iminutDiffVal = 90 - difference.Minutes;
		}
		else if(min>=30)
		{
			m_iminutDiffVal = 60 - difference.Minutes;
		}
		else
		{
			// Under 30 minutes, for example 10 min gives 20.
			m_iminutDiffVal = 30 - difference.Minutes;
		}
	}
}

/*
 * Runs one level's screen. Start sets the first button layout, and OnSelectedEvent routes taps by
 * item name into short delayed coroutines. Those coroutines swap the forward and backward buttons,
 * switch the Tray and Tools components on this object, and destroy spawned tooth clones. Home and
 * Restart each build a scale-animation sequence on animationHolder1 whose last step calls
 * HomecallBack or RestartcallBack. Those callbacks clear the clones and ask GameSceneHandelor on
 * the Main Camera to load the next scene. animationHolder1 is the shared state: while it exists,
 * neither animation method starts another sequence.
 */
using System.Collections;
using UnityEngine;

public class Level1 : GUIItemsManager 
{
	public GameObject psubscreenManager;//---sub screenmanager for help access----
	public StevenFace stevenface;//-----steven face class---
	public Tools tools;//-------tool class----
	//----variable for button state and color and toolbutton state-----
	public bool m_bBtnState;
	/// <summary>
	/// Gates the "Forword" tap in OnSelectedEvent; only
	/// SetBoolValueForActivationOfColorAndDecorationButtons turns it on after Start.
	/// </summary>
	bool m_bColorAndDecoBtnState;
	bool m_btoolBtnState;
	public GameObject mainmenu;
	public GameObject ForWardBtn;
	public GameObject BackWardBtn;
	public GameObject HomeBtn;
	public GameObject RestartBtn;
	public GameObject ChairGo;
	public GameObject BgGo;
	/// <summary>
	/// Temporary object that holds the CScaleTo, CCallFunc and CSequence components; non-null means
	/// a sequence is pending, and the callbacks destroy it and reset it to null.
	/// </summary>
	private GameObject animationHolder1;
	void Start()
	{
		Init ();
		m_bBtnState = true;
		m_bColorAndDecoBtnState = false;
		m_btoolBtnState = false;
		BgGo.SetActive(true);
		// GameObject.Find returns null when nothing has this name, and GetComponent on that null
		// throws; this lookup replaces any value assigned in the Inspector.
		stevenface=GameObject.Find("stevenface").GetComponent<StevenFace>();
		//----position and rotation to the chair to sit on and watch the work-----
		ChairGo.transform.position = new Vector3 (0.5f, 0.5f, 2.0f);
		// Forward and backward start hidden; later ActivateForWardAndBackWardButtons or the
		// colour-and-decoration setter shows them.
		ForWardBtn.SetActive (false);
		BackWardBtn.SetActive (false);
		HomeBtn.SetActive (true);
		RestartBtn.SetActive (true);
		ChairGo.SetActive (true);
	}
	
	void update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			HomecallBack();
		}
	}
	//----reset all things of this game----
	public void resetAllThingsofGame()
	{
		// Re-running Start repeats Init and restores the initial flags and button layout before
		// the face component resets its own state.
		Start ();
		stevenface.resetAllThingsofGame ();
	}
	//----setting the boolean value for buttons----
	public void SetBoolValueForButtons(bool boolVal)
	{
		m_bBtnState = boolVal;
		if (m_bBtnState) {
			HomeBtn.SetActive (true);
			RestartBtn.SetActive (true);
		} else if (!m_bBtnState) {
			HomeBtn.SetActive (false);
			RestartBtn.SetActive (false);
		}
	}
	//----setting the boolean value for next button----
	public void SetBoolValueForNextButton(bool boolValue)
	{

	}
	public void SetAllValuesOfFirstLevelOnDone(bool boolVal)
	{
		HomeBtn.SetActive (boolVal);
		RestartBtn.SetActive (boolVal);
		ChairGo.SetActive (boolVal);
		ForWardBtn.SetActive (boolVal);
		BackWardBtn.SetActive (boolVal);
		BgGo.SetActive (boolVal);
		// Tray and Tools are disabled whatever boolVal is, so passing true shows the objects but
		// leaves both tools off.
		transform.GetComponent<Tray>().enabled = false;
		transform.GetComponent<Tools> ().enabled = false;
	}
	//---setting the booleanvalues cleaning and decoration---
	public void SetBoolValueForActivationOfColorAndDecorationButtons(bool boolVal)
	{
		m_bColorAndDecoBtnState = boolVal;
		if (m_bColorAndDecoBtnState) {
			ForWardBtn.SetActive (true);
		} 
		else 
		{
			ForWardBtn.SetActive(false);
		}
	}
	//----calls when we are select the left , right buttons and tools small and big rect----
	public override void OnSelectedEvent(GUIItem item)
	{
		Debug.Log("----- In Derived class event handle : "+item.name+"boolstate = "+m_bBtnState);
        if (item.name == "Back")
        {
            StartCoroutine(excuteafterback());
        }
        // A Forword tap does nothing until the colour-and-decoration flag has been set true.
        if (item.name == "Forword" && m_bColorAndDecoBtnState)
        {
			StartCoroutine(excuteafterforword());
        }
        if (item.name == "ReturnButton") 
		{
			StartCoroutine(executeafterretuenbutton());
		}
        // Home also starts the scale animation, whose callback calls HomecallBack first; that hides
        // this level, which stops the delayed coroutine before it calls HomecallBack again.
        if (item.name == "Home")
        {
			//-----internal call for fullscreenads-----
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, string.Empty, null);
			// After 0.5 s this coroutine also calls HomecallBack, alongside the animation started
			// below.
			StartCoroutine( executeafterhome());
			GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(0);
            HOMEbuttonanimation();
		}
	}
	/// <summary>
	/// Waits 0.5 s, clears the face's buy-stars-and-coins flag, plays sound 0 and then starts the
	/// restart animation.
	/// </summary>
	IEnumerator restartbtndelay()
	{
		yield return new WaitForSeconds(0.5f);
		stevenface.SetBoolValueForBuyStarsAndCoinsAtRestart(false);
		GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(0);
		Restartbuttonanimation();
	}
	//-----method to activate fowrward and backward button----
	public void  ActivateForWardAndBackWardButtons(int buttonState)
	{
		// 0 hides both buttons, 1 shows only backward, 2 shows only forward; any other value
		// leaves both as they are.
		if (buttonState == 0) 
		{
			BackWardBtn.SetActive(false);
			ForWardBtn.SetActive(false);
		} 
		else if(buttonState == 1)
		{
			BackWardBtn.SetActive(true);
			ForWardBtn.SetActive(false);
		}
		else if(buttonState == 2)
		{
			BackWardBtn.SetActive(false);
			ForWardBtn.SetActive(true);
		}
	}
	public void HOMEbuttonanimation()
	{
		//---animation to home button is shown---
		if (animationHolder1 == null)
		{
			// The holder is assigned before the "Home" lookup, so if that lookup fails an empty
			// holder stays, and both animation methods skip until a callback destroys it.
			animationHolder1 = new GameObject();
			GameObject homeObject = GameObject.Find("Home");
			if (homeObject != null)
			{
				Vector3 baseScale = homeObject.transform.localScale;
				CScaleTo scaleUp = animationHolder1.AddComponent<CScaleTo>();
				// Targets derive from the "Home" object's current scale: base 2 gives 3, then 1,
				// then back to 2, each over 0.05 s on HomeBtn.
				scaleUp.actionWith(HomeBtn, new Vector2(baseScale.x*1.5f, baseScale.y*1.5f), 0.05f);
				
				CScaleTo scaleDown = animationHolder1.AddComponent<CScaleTo>();
				scaleDown.actionWith(HomeBtn, new Vector2(baseScale.x*0.5f, baseScale.y*0.5f), 0.05f);
				
				CScaleTo scaleBack = animationHolder1.AddComponent<CScaleTo>();
				scaleBack.actionWith(HomeBtn, new Vector2(baseScale.x*1.0f, baseScale.y*1.0f), 0.05f);
				
				CCallFunc callMethod = animationHolder1.AddComponent<CCallFunc>();
				callMethod.actionWithCallBack(HomecallBack);
				
				//-----method to call the action------
				CSequence cs=animationHolder1.AddComponent<CSequence>();
				// Actions are passed in this order, so the callback comes after the three scale
				// steps.
				cs.actionWithActions(scaleUp,scaleDown,scaleBack,callMethod);
				cs.runAction();
			}
		}
	}
	public void HomecallBack()
	{
		Debug.Log("fullscreen adds hom button click in level 1");
		//---if animation object is available then destroy it---
		if (animationHolder1) {
			Destroy(animationHolder1);
			animationHolder1 = null;
		}
		// Clones carry Unity's "(Clone)" suffix from Instantiate; Find returns only one object per
		// name.
		Destroy (GameObject.Find ("Dirtteeth(Clone)"));
		Destroy (GameObject.Find ("Tartarteeth(Clone)"));
		Destroy (GameObject.Find ("Blackteeth(Clone)"));
		Destroy (GameObject.Find ("Holeteeth(Clone)"));
		Destroy (GameObject.Find ("Yellowteeth(Clone)"));
		//-----decrease the level no on home button click----
		//-----decrease the level no on home button click----
		Camera.main.GetComponent<wp8backbtnImp>().DecreaseSceneNo();
		Camera.main.GetComponent<wp8backbtnImp>().DecreaseSceneNo();
		// The home flag is set before the load request so the handler sees it during the load.
		GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().setboolValueAtHomeButtonClick();	
		GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().LoadMainMenuScene();
	}
	public void Restartbuttonanimation()
	{
		//---animation to restart button is shown---
		if (animationHolder1 == null)
		{
			// The loading overlay turns on before the animation and stays drawn until the scene
			// changes or the flag is cleared.
			GameObject.Find("LoadingPage").GetComponent<LoadingPageScr>().setLoadingPageBoolval(true);
			animationHolder1 = new GameObject();
			GameObject returnObject = GameObject.Find("ReturnButton");
			if (returnObject != null)
			{
				Vector3 baseScale = returnObject.transform.localScale;
				CScaleTo scaleUp = animationHolder1.AddComponent<CScaleTo>();
				// Base 1 gives 1.5, then 1.0 and 1.0 again, so the button grows once and returns.
				scaleUp.actionWith(RestartBtn, new Vector2(baseScale.x*1.5f, baseScale.y*1.5f), 0.05f);
				
				CScaleTo scaleDown = animationHolder1.AddComponent<CScaleTo>();
				scaleDown.actionWith(RestartBtn, new Vector2(baseScale.x*1.0f, baseScale.y*1.0f), 0.05f);
				
				CScaleTo scaleBack = animationHolder1.AddComponent<CScaleTo>();
				scaleBack.actionWith(RestartBtn, new Vector2(baseScale.x*1.0f, baseScale.y*1.0f), 0.05f);
				
				CCallFunc callMethod = animationHolder1.AddComponent<CCallFunc>();
				callMethod.actionWithCallBack(RestartcallBack);
				
				//-----method to call the action------
				CSequence cs=animationHolder1.AddComponent<CSequence>();
				cs.actionWithActions(scaleUp,scaleDown,scaleBack,callMethod);
				cs.runAction();
			}
		}
	}
	public void RestartcallBack()
	{
		if (animationHolder1) {
			Destroy(animationHolder1);
			animationHolder1 = null;
		}	
		Destroy (GameObject.Find ("Dirtteeth(Clone)"));
		Destroy (GameObject.Find ("Tartarteeth(Clone)"));
		Destroy (GameObject.Find ("Blackteeth(Clone)"));
		Destroy (GameObject.Find ("Holeteeth(Clone)"));
		Destroy (GameObject.Find ("Yellowteeth(Clone)"));
		// The face is told about the retry before the gameplay scene reloads.
		stevenface.SetGameCompliteBoolValueOnRetry ();
		GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().setboolValueAtRestartButtonClick();	
		GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().LoadGamePlayScene();
	}
	IEnumerator executeafterhome()
	{
		//---waiting for some seconds---
		yield return new WaitForSeconds(0.5f);
		HomecallBack();
		GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(0);
	}
	IEnumerator executeafterretuenbutton()
	{
		// Half a second later restartbtndelay runs the restart animation, whose callback reloads.
		yield return new WaitForSeconds(0.05f);
		StartCoroutine(restartbtndelay());
	}
	IEnumerator excuteafterback()
	{
		//---waiting for some seconds---
		yield return new WaitForSeconds(0.5f);
		// Back restores the tray stage: forward shown, backward hidden, Tray on and Tools off. It
		// also removes the manager and plane clones that the forward path keeps.
		ForWardBtn.SetActive(true);
		BackWardBtn.SetActive(false);
		transform.GetComponent<Tray>().enabled = true;
		transform.GetComponent<Tools>().enabled = false;		
		Destroy (GameObject.Find ("manager(Clone)"));
		Destroy (GameObject.Find ("Plane(Clone)"));
		Destroy (GameObject.Find ("Dirtteeth(Clone)"));
		Destroy (GameObject.Find ("Tartarteeth(Clone)"));
		Destroy (GameObject.Find ("Blackteeth(Clone)"));
		Destroy (GameObject.Find ("Holeteeth(Clone)"));
		Destroy (GameObject.Find ("Yellowteeth(Clone)"));
		GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(0);
	}
	IEnumerator excuteafterforword()
	{
		//---waiting for some seconds---
		yield return new WaitForSeconds(0.5f);
		// Forward mirrors Back, enabling Tools and disabling Tray, and clears only the tooth
		// clones.
		BackWardBtn.SetActive(true);
		ForWardBtn.SetActive(false);
		transform.GetComponent<Tray>().enabled = false;
		transform.GetComponent<Tools>().enabled = true;
		Destroy (GameObject.Find ("Dirtteeth(Clone)"));
		Destroy (GameObject.Find ("Tartarteeth(Clone)"));
		Destroy (GameObject.Find ("Blackteeth(Clone)"));
		Destroy (GameObject.Find ("Holeteeth(Clone)"));
		Destroy (GameObject.Find ("Yellowteeth(Clone)"));
		GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(0);
	}
}

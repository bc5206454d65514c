/*
 * Runs a bonus-coin popup. A watch-video press requests a full-screen ad and plays a curtain
 * animation, then the player claims the bonus. The open animation grows the background to scale 4
 * and then starts the close animation, which shrinks it back to 1 and shows the after-video group.
 * g_Popup_IsTouchEnabledFlag blocks input while either animation runs. Claiming adds
 * BonusCoinsToAdd from the menu manager to the saved coin total. It then deactivates the popup and
 * restores the banner and main page touch.
 */
using UnityEngine;
using System.Collections;

public class VideoAdsPopUpManager : GUIItemsManager
{
    public GameObject g_PopUp_BG;
    public GUITexture g_PopUp_BG_small;
    public GUITexture g_LeftScreen;
    public GUITexture g_RightScreen;
	public Mainpagescript g_MenuBtnManager;
    public GameObject g_WatchVideoObj;
    public GameObject g_AfterVideoObj;
    Color g_PopUpBg_ActualColor;
    Color g_PopUp_BG_small_ActualColor;
    bool g_Popup_IsTouchEnabledFlag;
    bool g_IsVideoAdBeingPlayed;
	public GameObject Mainmenuobject;
	public GameObject TotalCoinCount;
	public GameObject bonusCoinCount;
	public GameObject BounsCoinCount1;
	public GameObject CoincountForBouns;
	public GameObject Coinadd;
	GameObject coinaddanimation;
	public GameObject play;
	public GameObject TotalCoinCountTxt;
	bool climbbtn1;
	private bool TouchButton;
	
	Vector3 startpos = new Vector3(0.67f, 0.54f, 55f);
	Vector3 endpos = new Vector3(0.87f, 0.95f, 55f);
	void start()
	{
	}
    /// <summary>
    /// Caches both background colours before any fade changes their alpha, so ResetPopUPScreen can
    /// restore them. On first activation Awake runs before OnEnable.
    /// </summary>
    void Awake()
    {
        g_WatchVideoObj.SetActive(false);
        g_AfterVideoObj.SetActive(false);
        g_PopUpBg_ActualColor = g_PopUp_BG.guiTexture.color;
        g_PopUp_BG_small_ActualColor = g_PopUp_BG_small.color;
    }

    void OnEnable()
    {
		// Set again on every enable, so one claim (either ClaimBonusBtn or aftrcloseBtn) is
		// accepted each time the popup is shown.
		climbbtn1=true;
        // Banner ads stay hidden while the popup is shown. Both close paths show the bottom banner
        // again.
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);
        // BonusCoinsToAdd is read here and again when claiming, so it must be set on the menu
        // manager before the popup is activated.
        CoincountForBouns.guiText.text = "You will get+" + g_MenuBtnManager.BonusCoinsToAdd;
        ResetPopUPScreen();
        g_WatchVideoObj.SetActive(true);
        g_AfterVideoObj.SetActive(false);
        g_Popup_IsTouchEnabledFlag = true;
        g_IsVideoAdBeingPlayed = false;
    }

	void Update()
	{
		
		// Both coin labels are refreshed from PlayerPrefs every frame, so they show the credit
		// made by UpdateCoinText without a separate call.
		TotalCoinCountTxt.guiText.text=PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS").ToString();
		TotalCoinCount.guiText.text = PlayerPrefs.GetInt ("TOTAL_COLLECTED_COINS").ToString ();
		// Space starts the close animation directly, from whatever scale the background has at
		// that moment.
		if(Input.GetKeyUp(KeyCode.Space))
		{
			print("reset");
			StartCoroutine( CurtainScreenCloseAnimation(0.2f) );
		}
	}
    public override void OnSelectedEvent( GUIItem item )
    {
		// While an animation runs this flag is false, so every button is ignored, the close button
		// included.
		if(g_Popup_IsTouchEnabledFlag == false)
			return;
        if( item.name == "WatchVideoBtn" )
        {    
			ExternalInterfaceHandler.Instance.SendRequest( eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, string.Empty, null );
			// Touch is switched off here and turned back on only when the close animation reaches
			// scale 1.
			StartCoroutine( CurtainScreenOpenAnimation(0.0f) );
			g_Popup_IsTouchEnabledFlag = false;
		}

		if(item.name == "closeBtn")
		{
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, string.Empty, null);
			GameObject.Find("Mainpage").GetComponent<Mainpagescript>().settouchenable();
			gameObject.SetActive(false);
		}
		
		// Both claim buttons credit the same bonus. Clearing climbbtn1 makes any later press of
		// either button do nothing until the next enable.
		if(item.name == "ClaimBonusBtn" && climbbtn1)
		{
			climbbtn1 = false;
			TouchButton = true;
			StartCoroutine(claimbtn());
			
			
		}
		if(item.name == "aftrcloseBtn" && climbbtn1)
		{
			climbbtn1 = false;
			TouchButton = false;
			StartCoroutine(claimbtn());
		}
    }
	
	IEnumerator CreateAnimatedCoins()
	{
		yield return new WaitForSeconds(0.3f);
		Instantiate(Coinadd);
		
		yield return new WaitForSeconds(0.3f);
		Instantiate(Coinadd);
		
		yield return new WaitForSeconds(0.3f);
		Instantiate(Coinadd);
		
		yield return new WaitForSeconds(0.3f);
		Instantiate(Coinadd);
		
		
		yield return new WaitForSeconds(0.3f);
		
		// Credit happens about 1.5 s after the claim: four coins spawned at 0.3 s steps, plus a
		// final 0.3 s wait.
		UpdateCoinText();

	}
	
	void UpdateCoinText()
	{
		print ("g_MenuBtnManager.BonusCoinsToAdd" + "  " + g_MenuBtnManager.BonusCoinsToAdd);
		// Adds BonusCoinsToAdd to the stored total and counts one more claim in CLAIMCOUNT.
		PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS",PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS") + g_MenuBtnManager.BonusCoinsToAdd);
		TotalCoinCount.guiText.text = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS").ToString();
		PlayerPrefs.SetInt("CLAIMCOUNT",PlayerPrefs.GetInt("CLAIMCOUNT") + 1);
	}
	
	IEnumerator claimbtn()
	{
		StartCoroutine(CreateAnimatedCoins());
		
		// This 2 s wait must outlast CreateAnimatedCoins (about 1.5 s). Deactivating the object
		// stops its coroutines, so a shorter wait would drop the credit.
		yield return new WaitForSeconds(2f);
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, string.Empty, null);
		GameObject.Find("Mainpage").GetComponent<Mainpagescript>().settouchenable();
	
		gameObject.SetActive(false);
	}

    IEnumerator CurtainScreenOpenAnimation(float l_delay)
    {
        ResetPopUPScreen();

        float l_LeftScreenSlide =0f;
        float l_RightScreenSlide = 0f;
        float l_FadeInTime = Time.time + 1.1f;
        yield return new WaitForSeconds(l_delay);
        // Scale grows 1.4 per second, so going from 1 to 4 takes about 2.1 s. The fade starts
        // after 1.1 s and removes 5 alpha per second. The insets widen by 190 px per second in
        // opposite directions, reaching roughly -407 and +407 at full size.
        while (g_PopUp_BG.transform.localScale.x < 4)
        {
            g_PopUp_BG.transform.localScale += new Vector3(1.4f, 1.4f, 0) * Time.deltaTime;
            if (Time.time > l_FadeInTime)
            {
                g_PopUp_BG_small.color -= new Color (0f,0f,0f,5.0f * Time.deltaTime);
                g_PopUp_BG.guiTexture.color -= new Color (0f,0f,0f,5.0f * Time.deltaTime);
            } 
            g_LeftScreen.pixelInset = new Rect(0, 0, l_LeftScreenSlide, 0);
            g_RightScreen.pixelInset = new Rect(0, 0, l_RightScreenSlide, 0);
            l_LeftScreenSlide -= 190 * Time.deltaTime;
            l_RightScreenSlide += 190 * Time.deltaTime;
            if (g_PopUp_BG.transform.localScale.x > 2.5f)
            {
                g_WatchVideoObj.SetActive(false);
            }
            // When the scale reaches 4 the close animation is started. The while condition then
            // ends this loop on the next pass, so it is started only once.
            if (g_PopUp_BG.transform.localScale.x >= 4)
            {
                g_IsVideoAdBeingPlayed = true;
                StartCoroutine( CurtainScreenCloseAnimation(0.2f) );
            }
            yield return null;
        }
    }

    IEnumerator CurtainScreenCloseAnimation(float l_delay)
    {
		
        bonusCoinCount.guiText.text = "you got : " + g_MenuBtnManager.BonusCoinsToAdd ;
		BounsCoinCount1.guiText.text = "" +g_MenuBtnManager.BonusCoinsToAdd ;
		// Starts from the widths the open animation left, so the insets shrink back toward zero
		// from wherever they are.
		float l_LeftScreenSlide =g_LeftScreen.pixelInset.width;
        float l_RightScreenSlide = g_RightScreen.pixelInset.width;
        g_Popup_IsTouchEnabledFlag = false;
        yield return new WaitForSeconds(l_delay);
        // If the scale is already 1 or less, the body never runs. Touch then stays off, the
        // after-video group stays hidden, and only the 1 s wait follows.
        while (g_PopUp_BG.transform.localScale.x > 1)
        {
            g_PopUp_BG.transform.localScale -= new Vector3(1.4f, 1.4f, 0) * Time.deltaTime;
            g_LeftScreen.pixelInset = new Rect(0, 0, l_LeftScreenSlide, 0);
            g_RightScreen.pixelInset = new Rect(0, 0, l_RightScreenSlide, 0);
            l_LeftScreenSlide += 190 * Time.deltaTime;
            l_RightScreenSlide -= 190 * Time.deltaTime;
            g_PopUp_BG_small.color += new Color (0f,0f,0f,5.0f * Time.deltaTime);
            g_PopUp_BG.guiTexture.color += new Color (0f,0f,0f,5.0f * Time.deltaTime);
            if (g_PopUp_BG.transform.localScale.x <= 1)
            {
                // Resetting snaps scale, colours and insets back to their exact starting values,
                // removing the overshoot left by the per-frame steps.
                ResetPopUPScreen();
                g_AfterVideoObj.SetActive(true);
                g_Popup_IsTouchEnabledFlag = true;
                yield break;
            }
            yield return null;
        }
        yield return new WaitForSeconds(1);
    }

    void ResetPopUPScreen()
    {
        g_PopUp_BG.transform.localScale = Vector3.one;
        g_PopUp_BG_small.color = g_PopUp_BG_small_ActualColor;
        g_PopUp_BG.guiTexture.color = g_PopUpBg_ActualColor;
        g_LeftScreen.pixelInset = new Rect(0, 0, 0, 0);
        g_RightScreen.pixelInset = new Rect(0, 0, 0, 0);
    }

    /// <summary>
    /// Ad-completion callback. Only the status string "true" starts the close animation; any other
    /// value leaves the popup as it is.
    /// </summary>
    public void CheckWhetherVideoAdCompleted(eEXTERNAL_REQ_TYPE reqType, string requestedId, string l_status )
    {  
		print ("videoad completed ******");  
        if (l_status == "true")
        {
            StartCoroutine(CurtainScreenCloseAnimation(0.2f));
        }
    }


}

/*
 * Runs a curtain-animated popup in which opening the curtain requests a video ad, and that ad's
 * completion callback closes it again. Claiming then saves a fixed 20 coins. The close button and
 * the claim path end the same way: they destroy this object and "CoinsBuy(Clone)", and clear
 * "subscreen manager(Clone)" objects. They also re-enable stevenface and the FirstLevel1 Tray,
 * then hand PurcheseTag to StevenFace.AddTheCoinsAndStarsAfterBuying. g_Popup_IsTouchEnabledFlag
 * blocks input while the curtain moves.
 */
using UnityEngine;
using System.Collections;

public class VideoAdsPopUpManagerInapp : GUIItemsManager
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
    GameObject TotalCoinCountTxt;
    bool climbbtn;
    private bool TouchButton;
    public StevenFace stevenface;
    private int PurcheseTag;
    Vector3 startpos = new Vector3(0.67f, 0.54f, 55f);
    Vector3 endpos = new Vector3(0.87f, 0.95f, 55f);
    void start()
    {

        TotalCoinCountTxt = transform.FindChild("Total CoinBase").FindChild("Total CoinCount").gameObject;

    }
    /// <summary>
    /// The banner hiding, the stevenface lookup and the arming of climbbtn happen once per instance
    /// here, not on each enable, so an instance allows one claim in its lifetime.
    /// </summary>
    void Awake()
    {
        stevenface = GameObject.Find("stevenface").GetComponent<StevenFace>();
        climbbtn = true;
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);

        g_WatchVideoObj.SetActive(false);
        g_AfterVideoObj.SetActive(false);
        // Colours are cached before any fade so ResetPopUPScreen can restore them.
        g_PopUpBg_ActualColor = g_PopUp_BG.guiTexture.color;
        g_PopUp_BG_small_ActualColor = g_PopUp_BG_small.color;
    }

    void OnEnable()
    {
        // Each enable resets the curtain and reopens input.
        ResetPopUPScreen();
        g_WatchVideoObj.SetActive(true);
        g_AfterVideoObj.SetActive(false);
        g_Popup_IsTouchEnabledFlag = true;
        g_IsVideoAdBeingPlayed = false;
    }

    void Update()
    {

        // Refreshed every frame from PlayerPrefs, so the 20 coins saved in claimbtn appear before
        // UpdateCoinText runs.
        TotalCoinCount.guiText.text = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS").ToString();
        // Space starts the close animation whatever state the curtain is in.
        if (Input.GetKeyUp(KeyCode.Space))
        {
            print("reset");
            StartCoroutine(CurtainScreenCloseAnimation(0.2f));
        }
    }
    public override void OnSelectedEvent(GUIItem item)
    {
        // Blocks every button, close included, while the curtain is animating.
        if (g_Popup_IsTouchEnabledFlag == false)
            return;

        if (item.name == "WatchVideoBtn")
        {
            // The ad is requested once the curtain is fully open. The curtain closes on Space or
            // on a "true" ad-completed callback.
            StartCoroutine(CurtainScreenOpenAnimation(0.0f));
            g_Popup_IsTouchEnabledFlag = false;
        }

        if (item.name == "closeBtn")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, string.Empty, null);

            // Touch on the "CoinsBuy(Clone)" object is re-enabled before that object is destroyed
            // below.
            GameObject.Find("CoinsBuy(Clone)").GetComponent<CoinsBuyScr>().settouchenable();
            // Destroy is deferred to the end of the frame, so the steps after it still run in this
            // call.
            Destroy(gameObject);
            if (GameObject.Find("CoinsBuy(Clone)"))
            {
                Destroy(GameObject.Find("CoinsBuy(Clone)"));
            }
            stevenface.enabled = true;
            // Up to five lookups are made for "subscreen manager(Clone)". Destroy is deferred, so
            // each clone is also hidden, and the next lookup finds the next one.
            for (int _i = 0; _i < 5; _i++)
            {
                if (GameObject.Find("subscreen manager(Clone)"))
                {
                    Destroy(GameObject.Find("subscreen manager(Clone)"));
                    GameObject.Find("subscreen manager(Clone)").SetActive(false);
                }
            }
            if ((GameObject.Find("FirstLevel1")))
            {
                GameObject.Find("FirstLevel1").GetComponent<Tray>().enabled = true;
            }
            stevenface.SetBoolValueForToolActivation();
            // Repeats the stevenface enabling, clone cleanup and Tray step, then adds the purchase
            // rewards as the last step.
            AfterPurcheseGoToGamePlayArea();
        }

        // Both claim buttons run the same claimbtn path and grant the same 20 coins. climbbtn lets
        // only the first press through.
        if (item.name == "ClaimBonusBtn" && climbbtn)
        {
            climbbtn = false;
            print("ClaimBonusBtn Button");
            TouchButton = true;
            StartCoroutine(claimbtn());


        }
        if (item.name == "aftrcloseBtn" && climbbtn)
        {
            print("Close Button");
            climbbtn = false;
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

        // Runs about 1.5 s after claimbtn starts, inside its 2 s wait, so the label is updated
        // before the object is destroyed.
        UpdateCoinText();

    }

    void UpdateCoinText()
    {
        // Only refreshes the label; the coins were already saved in claimbtn.
        TotalCoinCount.guiText.text = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS").ToString();
    }

    IEnumerator claimbtn()
    {
        print("Claim button Clicked");
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, string.Empty, null);
        // The 20 coins are saved at once, before any animation, so they are kept even if the
        // object is destroyed before the coins finish.
        PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS", PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS") + 20);
        StartCoroutine(CreateAnimatedCoins());
        
        // The 2 s wait lets all four coin instances spawn and UpdateCoinText run before Destroy
        // ends this object's coroutines.
        yield return new WaitForSeconds(2f);
        GameObject.Find("CoinsBuy(Clone)").GetComponent<CoinsBuyScr>().settouchenable();
        Destroy(gameObject);
        if (GameObject.Find("CoinsBuy(Clone)"))
        {
            Destroy(GameObject.Find("CoinsBuy(Clone)"));
        }
        stevenface.enabled = true;
        // Same five-pass cleanup as the close button.
        for (int _i = 0; _i < 5; _i++)
        {
            if (GameObject.Find("subscreen manager(Clone)"))
            {
                Destroy(GameObject.Find("subscreen manager(Clone)"));
                GameObject.Find("subscreen manager(Clone)").SetActive(false);
            }
        }
        // Guarded here because "FirstLevel1" may be missing.
        if ((GameObject.Find("FirstLevel1")))
        {
            GameObject.Find("FirstLevel1").GetComponent<Tray>().enabled = true;
        }
        stevenface.SetBoolValueForToolActivation();
        AfterPurcheseGoToGamePlayArea();
    }
    /// <summary>
    /// Shared ending of both close paths. Its cleanup loop finds nothing left unless the caller's
    /// loop left more active clones, since hidden clones are not found again.
    /// </summary>
    private void AfterPurcheseGoToGamePlayArea()
    {
        stevenface.enabled = true;
        Debug.Log("clickedclose");
        for (int _i = 0; _i < 5; _i++)
        {
            if (GameObject.Find("subscreen manager(Clone)"))
            {
                Destroy(GameObject.Find("subscreen manager(Clone)"));
                GameObject.Find("subscreen manager(Clone)").SetActive(false);
            }
        }
        if ((GameObject.Find("FirstLevel1")))
        {
            GameObject.Find("FirstLevel1").GetComponent<Tray>().enabled = true;
        }

        stevenface.AddTheCoinsAndStarsAfterBuying(PurcheseTag);

    }
    IEnumerator CurtainScreenOpenAnimation(float l_delay)
    {
        ResetPopUPScreen();

        float l_LeftScreenSlide = 0f;
        float l_RightScreenSlide = 0f;
        float l_FadeInTime = Time.time + 1.1f;
        yield return new WaitForSeconds(l_delay);
        // Scale grows 1.4 per second, so going from 1 to 4 takes about 2.1 s. The fade begins
        // after 1.1 s at 5 alpha per second, and the insets open by 190 px per second to roughly
        // -407 and +407.
        while (g_PopUp_BG.transform.localScale.x < 4)
        {
            g_PopUp_BG.transform.localScale += new Vector3(1.4f, 1.4f, 0) * Time.deltaTime;
            if (Time.time > l_FadeInTime)
            {
                g_PopUp_BG_small.color -= new Color(0f, 0f, 0f, 5.0f * Time.deltaTime);
                g_PopUp_BG.guiTexture.color -= new Color(0f, 0f, 0f, 5.0f * Time.deltaTime);
            }
            g_LeftScreen.pixelInset = new Rect(0, 0, l_LeftScreenSlide, 0);
            g_RightScreen.pixelInset = new Rect(0, 0, l_RightScreenSlide, 0);
            l_LeftScreenSlide -= 190 * Time.deltaTime;
            l_RightScreenSlide += 190 * Time.deltaTime;
            if (g_PopUp_BG.transform.localScale.x > 2.5f)
            {
                g_WatchVideoObj.SetActive(false);
            }
            // At full size the curtain stays open while the video ad plays. The close animation
            // is started by CheckWhetherVideoAdCompleted or by Space.
            if (g_PopUp_BG.transform.localScale.x >= 4)
            {
                g_IsVideoAdBeingPlayed = true;
                // Sent once only: after this frame the while condition fails and the loop ends, so
                // the request is not repeated.
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ShowVideoAds, string.Empty, CheckWhetherVideoAdCompleted);
            }
            yield return null;
        }
    }

    IEnumerator CurtainScreenCloseAnimation(float l_delay)
    {
        // Begins from the insets the open animation reached and moves them back toward zero at 190
        // px per second.
        float l_LeftScreenSlide = g_LeftScreen.pixelInset.width;
        float l_RightScreenSlide = g_RightScreen.pixelInset.width;
        g_Popup_IsTouchEnabledFlag = false;
        yield return new WaitForSeconds(l_delay);
        // If the scale is already 1 or less, the loop is skipped, touch stays disabled and the
        // after-video group stays hidden.
        while (g_PopUp_BG.transform.localScale.x > 1)
        {
            g_PopUp_BG.transform.localScale -= new Vector3(1.4f, 1.4f, 0) * Time.deltaTime;
            g_LeftScreen.pixelInset = new Rect(0, 0, l_LeftScreenSlide, 0);
            g_RightScreen.pixelInset = new Rect(0, 0, l_RightScreenSlide, 0);
            l_LeftScreenSlide += 190 * Time.deltaTime;
            l_RightScreenSlide -= 190 * Time.deltaTime;
            g_PopUp_BG_small.color += new Color(0f, 0f, 0f, 5.0f * Time.deltaTime);
            g_PopUp_BG.guiTexture.color += new Color(0f, 0f, 0f, 5.0f * Time.deltaTime);
            if (g_PopUp_BG.transform.localScale.x <= 1)
            {
                // Snaps scale, colours and insets back to their exact starting values, removing
                // the per-frame overshoot.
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
    /// Passed as the ShowVideoAds callback. Any status other than "true" leaves the curtain open
    /// with touch disabled, and then Space is the only way this class closes it.
    /// </summary>
    public void CheckWhetherVideoAdCompleted(eEXTERNAL_REQ_TYPE reqType, string requestedId, string l_status)
    {
        print("videoad completed ******");
        if (l_status == "true")
        {
            StartCoroutine(CurtainScreenCloseAnimation(0.2f));
        }
    }


}

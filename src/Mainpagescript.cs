/*
 * Runs the main menu. On start it seeds default save data in PlayerPrefs the first time it runs,
 * shows the stored coin total, sizes GUIText fonts to the screen height and hides the reset
 * confirmation. Each frame Update does one of two things. While a bonus grant is running it moves
 * coins into the stored total in steps of 5. Otherwise it recomputes the bonus tier and the
 * countdown text. OnSelectedEvent routes each button press by the item's name. The m_bFor* and
 * m_bremoveAds fields act as shared gates, and the bonus timing lives as date strings in
 * PlayerPrefs that each check parses back.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections;

/// <summary>
/// Button presses reach this class through the OnSelectedEvent override of GUIItemsManager.
/// </summary>
public class Mainpagescript : GUIItemsManager 
{
	private float animScaleX_menu=0.005f;
	private float animScaleY_menu=0.005f;

	public GameObject BonusCoinsBaseBtn;
	public GameObject BonusCoin;
	public static bool SettingsBtn=false;
	public GameObject _SettingsPrefab;
	public GameObject m_GObonusCoinAnim;
	/// <summary>
	/// The coin animation instance spawned when a bonus is granted without a video ad. Any previous
	/// instance is destroyed before a new one is created.
	/// </summary>
	private GameObject bonusCoinAnim;

	public GameObject BonusText;
	public GameObject TotalCoinCountTxt;
	public GameObject BonusTimeTxt;

	/// <summary>
	/// While true, Update transfers coins instead of running the bonus check, so m_iTotalCoinAdd
	/// cannot be overwritten mid-transfer.
	/// </summary>
	private bool m_bCoinAdd;
	/// <summary>
	/// Coins still to be moved into TOTAL_COLLECTED_COINS. It is also the tier amount chosen by the
	/// bonus check.
	/// </summary>
	private int m_iTotalCoinAdd;
	private int m_iUpdateCount;
	private int m_iCoinAddition;
	/// <summary>
	/// Set to true only when the countdown text is exactly 00:00. While true, the bonus button
	/// opens the video popup.
	/// </summary>
	private bool m_bVideoads = false;

	public AudioClip buttonclip;
	public GameObject Soundhandler; 

	public GameObject GameSceneHandelor;
	Vector3 startPosi = new Vector3(0.43f,0.48f,10);
	Vector3 endPosi = new Vector3(0.56f, 0.96f , 10);

	public GameObject _playbutton;
	public GameObject _restartButton;
	public GameObject _removeAdsbutton;

	public GameObject YesBtnGO;
	public GameObject NoBtnGO;
	public GameObject ResetBaseGO;
	public GameObject WantToResetTxtGO;

	public GameObject more;

	/// <summary>
	/// These gates are cleared together when the restart button is pressed and reopened together by
	/// Yes or No, so the other menu buttons ignore presses while the confirmation is pending.
	/// </summary>
	private bool m_bForPlay;
	private bool m_bForRestart;
	private bool m_bremoveAds;
	private bool m_bForBonusCoin;

	/// <summary>
	/// This holder is shared by both button animations. While it is non-null, a sequence is running
	/// and any new animation request is ignored.
	/// </summary>
	private GameObject animationHolder1 = null;

	/// <summary>
	/// Copied from m_iTotalCoinAdd at the end of each bonus check.
	/// </summary>
	public int BonusCoinsToAdd;
	private int coinUpdater;
	private float coinMoveSpeed = 0;

	public GameObject g_VideoAdsPopUp;

	// Use this for initialization
	void Start () 
	{
		Debug.Log("fullscreen adds for stsrt");
		Debug.Log("showing banner ads");

		Init ();

		GameObject.Find("BonusCoinsBaseBtn").GetComponent<ButtonAnimation1> ().enabled = true;
		
		// Seeding must come before the coin text is set, so a first launch displays the seeded
		// 200.
		SaveAllTheDataAtFirstLaunchOfLevel();
		m_iCoinAddition = 0;
		m_iTotalCoinAdd = 0;
		m_iUpdateCount = 0;
		m_bCoinAdd = false;

		m_bForPlay = true;
		m_bForBonusCoin = true;
		m_bForRestart = true;
		m_bremoveAds = true;

		SetAllTheCoinsCointValue();

		// Font sizes scale with screen height. For example, a 1080 px screen gives 1080/35 =
		// 30.86, which truncates to 30.
		TotalCoinCountTxt.GetComponent<GUIText>().fontSize = (int)(Screen.height/35f);
		BonusText.GetComponent<GUIText>().fontSize = (int)(Screen.height/48f);
		BonusTimeTxt.GetComponent<GUIText>().fontSize = (int)(Screen.height/42f);	


		YesBtnGO.SetActive(false);
		NoBtnGO.SetActive(false);
		ResetBaseGO.SetActive(false);
		WantToResetTxtGO.GetComponent<GUIText>().fontSize = (int)(Screen.height/40f);
		WantToResetTxtGO.SetActive(false);

		// A stored purchase keeps the remove-ads button hidden on every later start.
		if(PlayerPrefs.GetInt("REMOVE_ADS") == 1)
		{
			Debug.Log("removeadds start");
			_removeAdsbutton.SetActive(false);
		}
	}

	public void SetAllTheCoinsCointValue()
	{
		TotalCoinCountTxt.GetComponent<GUIText>().text = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS").ToString();

	}

	public void CheckBonusCoinAndSetCoinStatus()
	{
		DateTime l_TimeSpanCurrent = System.DateTime.Now;
		// The string was written by concatenating a DateTime, so parsing it back relies on the
		// same culture format it was saved in.
		DateTime l_TimeSpanPrevious = System.DateTime.Parse (PlayerPrefs.GetString ("BONUS_FIXED_TIME"));
		TimeSpan l_TimeSpanDifference = ( l_TimeSpanCurrent - l_TimeSpanPrevious );
		int l_TimeSpanDay = l_TimeSpanDifference.Days;
		int l_TimeSpanMin = l_TimeSpanDifference.Minutes;
		int l_TimeSpanHour = l_TimeSpanDifference.Hours;

		print("l_TimeSpanDay-->  "+l_TimeSpanDay);

		// Once a full day has passed since the last claim, CLAIMCOUNT drops to 0 and the tiers
		// start again from the lowest.
		if(l_TimeSpanDay >= 1)
		{
			print("it enters into next day");
			PlayerPrefs.SetInt("CLAIMCOUNT", 0);

			l_TimeSpanHour = 2;
			StartCoroutine(CallToCoinRotation(1));
		}

		int iClaimCount = PlayerPrefs.GetInt("CLAIMCOUNT");

		print("iclaimcount--> "+iClaimCount);

		// The tier comes from the claim count: 0 gives 20 coins and 5 minutes, 1 gives 40 and 15,
		// and 2 or more gives 100 and 30. Update calls this every frame, so the rotation coroutine
		// is started on each frame too.
		if(iClaimCount == 0)
		{
			m_iTotalCoinAdd = 20;
			PlayerPrefs.SetInt("ADD_MINUTES",5);
		
			StartCoroutine(CallToCoinRotation(1));
		}
		else if(iClaimCount == 1)
		{
			m_iTotalCoinAdd = 40;
			PlayerPrefs.SetInt("ADD_MINUTES",15);
			StartCoroutine(CallToCoinRotation(1));
		}
		else if(iClaimCount > 1)
		{
			PlayerPrefs.SetInt("ADD_MINUTES",30);
			m_iTotalCoinAdd = 100;
			StartCoroutine(CallToCoinRotation(1));
		}
		BonusCoinsToAdd = m_iTotalCoinAdd;


		DateTime l_ctimeSpanCurrent = System.DateTime.Now;
		DateTime l_ctimeSpanTarget = System.DateTime.Parse (PlayerPrefs.GetString ("BONUS_HOUR_COUNTER_TIME"));
		TimeSpan l_ctimeSpanDifference = ( l_ctimeSpanTarget - System.DateTime.Now );
		string l_TimeSpan = "";
		string l_TimeSpanMins;
		string l_TimeSpanSec = String.Empty;
		
		// A countdown still running is shown, and one that has passed shows "00".
		if(l_ctimeSpanDifference.TotalSeconds >=0)
		{
			// The minutes branch below overwrites this value, so the text shows only minutes and
			// seconds. With 1 h 5 min 7 s left it reads 05:07.
			if(l_ctimeSpanDifference.Hours < 10)
				l_TimeSpanMins = "0" + l_ctimeSpanDifference.Hours.ToString();
			else
				l_TimeSpanMins = l_ctimeSpanDifference.Hours.ToString();
			
			if(l_ctimeSpanDifference.Seconds < 10)
				l_TimeSpanSec = "0" + l_ctimeSpanDifference.Seconds.ToString();
			else
				l_TimeSpanSec = l_ctimeSpanDifference.Seconds.ToString();
			
			if(l_ctimeSpanDifference.Minutes < 10)
				l_TimeSpanMins = "0" + l_ctimeSpanDifference.Minutes.ToString();
			else
				l_TimeSpanMins = l_ctimeSpanDifference.Minutes.ToString();
		}
		else
		{
			l_TimeSpanMins = l_TimeSpanSec = "00";
		}
		
		l_TimeSpan =  l_TimeSpanMins + ":" + l_TimeSpanSec;



		if(int.Parse (l_TimeSpanMins) < 0)
		{
			l_TimeSpan = "00:00";
		}



		// A remaining span under one second also formats as 00:00 through the first branch and
		// arms the bonus. Any other remaining time disarms it.
		if(l_TimeSpanMins == "00" && l_TimeSpanSec == "00"){
			m_bVideoads = true;
			BonusCoin.GetComponent<coinRotate>().bcanrotate = true;
		}
		else
			m_bVideoads = false;



		BonusTimeTxt.GetComponent<GUIText>().text = l_TimeSpan;
	}

	IEnumerator CallToCoinRotation(int val)
	{
		// StartCoroutine runs this part at once, up to the first yield, so the flags change before
		// the caller continues.
		m_bCoinAdd = false;
		// Play stays locked while the reset confirmation is up.
		m_bForPlay = m_bForRestart;
		
		// IsVideoAdAvailable later reads this rotation flag back to decide whether a grant is
		// pending.
		BonusCoin.GetComponent<coinRotate>().setCoinRotateFlag(val);
		yield return new WaitForSeconds(0.0f);
	}

	// Update is called once per frame
	void Update () 
	{
		// Unity maps the Android back key to Escape, so back quits the app from this menu.
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			Debug.Log("coming");
			Application.Quit();
		}

		// The component is looked up by name and re-enabled on every frame.
		GameObject.Find("BonusCoinsBaseBtn").GetComponent<ButtonAnimation1> ().enabled = true;

		if (m_bCoinAdd) 
		{

			coinUpdater = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");

			// This holds exactly when m_iTotalCoinAdd is above 0. A grant of 20 adds 5 on each of
			// four frames and finishes on the fifth. A remainder that is not a multiple of 5 still
			// adds whole steps of 5.
			if (coinUpdater < m_iTotalCoinAdd + coinUpdater) 
			{
				PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS", (coinUpdater+5));
				m_iTotalCoinAdd -= 5;

				TotalCoinCountTxt.GetComponent<GUIText>().text = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS").ToString();
			}
			else 
			{
				m_iTotalCoinAdd = 0;
				m_iUpdateCount = 0;
				m_bCoinAdd = false;
				// The finish time is stored as the binary form of DateTime, not as the text form
				// used by the other bonus keys.
				PlayerPrefs.SetString("BONUS_COINS_TIME", DateTime.Now.ToBinary().ToString());
			}
			
		} 
		else if(!m_bCoinAdd)
		{
			// The animation is reset only when coinMoveSpeed lies strictly between 0 and 1.
			if (coinMoveSpeed < 1f && coinMoveSpeed >0f) 
			{
				bonusCoinAnim.transform.position = startPosi;
				coinMoveSpeed = 0;
				animScaleX_menu=0.005f;
				animScaleY_menu=0.005f;
				
				bonusCoinAnim.transform.localScale=new Vector3(0, 0, 0);
			}

			// The check runs on every frame in which no transfer is in progress.
			CheckBonusCoinAndSetCoinStatus();
		}
	}

	/// <summary>
	/// The next bonus check recomputes m_bVideoads from the countdown, so this reset lasts only
	/// until then unless the countdown has moved past 00:00.
	/// </summary>
	public void settouchenable()
	{
		print ("enable touches---->" + m_bVideoads);
		m_bVideoads = false;
	}

	public override void OnSelectedEvent(GUIItem item)
	{
		// GameObject.Find only finds active objects, so every button is ignored while the video
		// popup is showing.
		if(GameObject.Find("VideoAdsPopUp"))
			return;

		Debug.Log("----- In Derived class event handle : " + item.name);

		if(item.name == "Play")
		{
			print ("enable touches---->" + m_bVideoads);
			if(m_bCoinAdd)
			{
				return;
			}

			if(!m_bForPlay)
			{
				return;
			}
			// Play waits 0.5 s and then jumps straight to callBack without running the scale
			// animation.
			StartCoroutine(executeafterplay());

		}
		else if(item.name == "Settings")
		{
			Debug.Log("setting button clicked");
			Instantiate(_SettingsPrefab);
					
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, string.Empty  , null);
		}

		else if(item.name == "YesBtn")
		{
			// Yes resets progress but keeps some values. It captures coins, the bonus times and
			// the ad purchase, sets FIRST_LAUNCH to 0 so the defaults are seeded again, then
			// writes the captured values back.
			Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(0);

			YesBtnGO.SetActive(false);
			NoBtnGO.SetActive(false);
			ResetBaseGO.SetActive(false);
			WantToResetTxtGO.SetActive(false);

			m_bForBonusCoin = true;
			m_bForPlay = true;
			m_bForRestart = true;
			m_bremoveAds = true;

			// The purchase state must be read before reseeding so it can be written back
			// afterwards.
			bool bool_RemoveAds = false;

			if(PlayerPrefs.GetInt("REMOVE_ADS") == 1)
				bool_RemoveAds = true;
			else
				bool_RemoveAds = false;


			int l_iTotalCoins = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");
			string l_strCoinTime = PlayerPrefs.GetString("BONUS_COINS_TIME");
			string l_strBonusFixedTime = PlayerPrefs.GetString ("BONUS_FIXED_TIME");
			string l_strBonusHourCounterTime = PlayerPrefs.GetString ("BONUS_HOUR_COUNTER_TIME");

			// Without this, SaveAllTheDataAtFirstLaunchOfLevel would skip seeding, because
			// FIRST_LAUNCH is already 1.
			PlayerPrefs.SetInt("FIRST_LAUNCH",0);
			SaveAllTheDataAtFirstLaunchOfLevel();

			if(bool_RemoveAds)
				PlayerPrefs.SetInt("REMOVE_ADS",1);


			// Writing these back overrides the seeded 200 coins and the seeded "now" timestamps.
			PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS",l_iTotalCoins);
			PlayerPrefs.SetString("BONUS_COINS_TIME", l_strCoinTime);
			PlayerPrefs.SetString("BONUS_FIXED_TIME", l_strBonusFixedTime);
			PlayerPrefs.SetString("BONUS_HOUR_COUNTER_TIME", l_strBonusHourCounterTime);


			SetAllTheCoinsCointValue();
		}
		else if(item.name == "NoBtn")
		{
			// No hides the confirmation and reopens the gates without touching any saved data.
			Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(0);

			YesBtnGO.SetActive(false);
			NoBtnGO.SetActive(false);
			ResetBaseGO.SetActive(false);
			WantToResetTxtGO.SetActive(false);

			m_bForBonusCoin = true;
			m_bForPlay = true;
			m_bForRestart = true;
			m_bremoveAds = true;
		}
		else if(item.name == "More")
		{
			Debug.Log("more click");
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");
		}

		else if(item.name == "GameRestart")
		{

			// The confirmation is shown only after the scale animation's callback, and all gates
			// stay closed until Yes or No.
			if(!m_bForRestart)
			{
				return;
			}

			Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(0);
			m_bForBonusCoin = false;
			m_bForPlay = false;
			m_bForRestart = false;
			m_bremoveAds = false;

			Restartbuttonanimation();
		}

		else if(item.name == "RemoveAdsBtn")
		{
			if(!m_bremoveAds)
			{
				return;
			}

			Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(0);
			// The purchase result arrives asynchronously in RemoveAds. A failed result reopens the
			// m_bremoveAds gate.
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable, "1", RemoveAds);
		}

		else if(item.name == "BonusCoinsBaseBtn")
		{
			// Nothing happens unless the countdown currently reads 00:00.
			if(m_bVideoads)
			{
				BonusCoin.GetComponent<coinRotate>().bcanrotate = false;
				m_bVideoads = true;
				print ("enable touches---->" + m_bVideoads);
				Debug.Log ("ad is available");
				g_VideoAdsPopUp.SetActive(true);

				// ADD_MINUTES is read before the tier block rewrites it. The bonus check already
				// stores the same tier every frame, so both values agree; with CLAIMCOUNT 1, for
				// example, the countdown is set 15 minutes ahead.
				int l_iAddminutes = PlayerPrefs.GetInt("ADD_MINUTES");
				PlayerPrefs.SetInt("BonusBtnAnimation",1);
				
				
				int iClaimCount = PlayerPrefs.GetInt("CLAIMCOUNT");
				
				if(iClaimCount == 0)
				{
					
					PlayerPrefs.SetInt("ADD_MINUTES",5);
				}
				else if(iClaimCount == 1)
				{
					
					PlayerPrefs.SetInt("ADD_MINUTES",15);
				}
				else if(iClaimCount > 1)
				{
					
					PlayerPrefs.SetInt("ADD_MINUTES",30);
				}
				
				// These become the countdown target and the day-reset reference parsed by
				// CheckBonusCoinAndSetCoinStatus. Because the target is now in the future, the
				// next check disarms m_bVideoads.
				PlayerPrefs.SetString ("BONUS_HOUR_COUNTER_TIME", ""+(DateTime.Now.AddMinutes(l_iAddminutes)));
				PlayerPrefs.SetString ("BONUS_FIXED_TIME", ""+(DateTime.Now.AddMinutes(0)));

			}

		}
	}

	/// <summary>
	/// This callback reports whether a video ad can be shown. A status of "true" repeats the bonus
	/// button's popup path, and any other status grants coins directly.
	/// </summary>
	public void IsVideoAdAvailable(eEXTERNAL_REQ_TYPE reqType, string requestedId, string status)
	{
		Debug.Log("IsVideoAdAvailable");
		Debug.Log(status);




		if(status == "true")
		{
			BonusCoin.GetComponent<coinRotate>().bcanrotate = false;
			m_bVideoads = true;
			print ("enable touches---->" + m_bVideoads);
			Debug.Log ("ad is available");
			g_VideoAdsPopUp.SetActive(true);

			int l_iAddminutes = PlayerPrefs.GetInt("ADD_MINUTES");
			PlayerPrefs.SetInt("BonusBtnAnimation",1);
			
			
			int iClaimCount = PlayerPrefs.GetInt("CLAIMCOUNT");
			
			if(iClaimCount == 0)
			{
				
				PlayerPrefs.SetInt("ADD_MINUTES",5);
			}
			else if(iClaimCount == 1)
			{
				
				PlayerPrefs.SetInt("ADD_MINUTES",15);
			}
			else if(iClaimCount > 1)
			{
				
				PlayerPrefs.SetInt("ADD_MINUTES",30);
			}
			
			PlayerPrefs.SetString ("BONUS_HOUR_COUNTER_TIME", ""+(DateTime.Now.AddMinutes(l_iAddminutes)));
			PlayerPrefs.SetString ("BONUS_FIXED_TIME", ""+(DateTime.Now.AddMinutes(0)));
		}
		else
		{
			m_bVideoads = false;
			Debug.Log ("video Ad Not available");
			BonusCoin.GetComponent<coinRotate>().bcanrotate = false;
	
			// A grant happens only if the bonus check set the rotation flag to 1. Clearing it just
			// below prevents a second grant until the next check sets it again.
			if(BonusCoin.GetComponent<coinRotate>().GetCoinRorationFlag()==1)
			{
				if(bonusCoinAnim != null){
					Destroy(bonusCoinAnim);
				}
				bonusCoinAnim = (GameObject)Instantiate(m_GObonusCoinAnim);
				
				BonusCoin.GetComponent<coinRotate>().setCoinRotateFlag(0);
				// Setting this flag makes Update start the 5-per-frame transfer and stops it from
				// calling the bonus check, which would otherwise overwrite m_iTotalCoinAdd.
				m_bCoinAdd = true;
				
				
				m_iUpdateCount = 0;
				m_iCoinAddition = 0;
				
				
				int l_iAddminutes = PlayerPrefs.GetInt("ADD_MINUTES");
				PlayerPrefs.SetInt("BonusBtnAnimation",1);
				
				
				int iClaimCount = PlayerPrefs.GetInt("CLAIMCOUNT");
				
				// On this path every tier grants 20 coins, unlike the 20, 40 or 100 chosen by the
				// bonus check.
				if(iClaimCount == 0){
					PlayerPrefs.SetInt("ADD_MINUTES",5);
					m_iTotalCoinAdd = 20;
				}
				else if(iClaimCount == 1){
					PlayerPrefs.SetInt("ADD_MINUTES",15);
					m_iTotalCoinAdd = 20;
				}
				else if(iClaimCount > 1)
				{
					PlayerPrefs.SetInt("ADD_MINUTES",30);
					m_iTotalCoinAdd = 20;
				}
				
				// This is the only place in this class that raises CLAIMCOUNT, moving the next
				// check to a higher tier.
				PlayerPrefs.SetInt("CLAIMCOUNT", PlayerPrefs.GetInt("CLAIMCOUNT")+1);
				PlayerPrefs.SetString ("BONUS_HOUR_COUNTER_TIME", ""+(DateTime.Now.AddMinutes(l_iAddminutes)));
				PlayerPrefs.SetString ("BONUS_FIXED_TIME", ""+(DateTime.Now.AddMinutes(0)));
			}
		}
	}

	/// <summary>
	/// Puts the coin animation back at its start position and resets its speed to 0.
	/// </summary>
	private void CoinAddingAnimation()
	{
		coinMoveSpeed = 0;
		bonusCoinAnim.transform.position = startPosi;
	}

	void RemoveAds(eEXTERNAL_REQ_TYPE reqType,string requestedId,string receivedStatus)
	{
		// Any status other than "true" or "false" is ignored. So is a successful consumable
		// purchase.
		if(receivedStatus=="false")
			m_bremoveAds = true;
		else if(receivedStatus=="true")
		{
			switch (reqType)
			{
			case eEXTERNAL_REQ_TYPE.InAppConsumable:
				break;
				
			case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
				RevmoveButtonandSetPlayerPrefab();
				break;
			}
		}
	}

	/// <summary>
	/// The flag is persisted here so that Start hides the button on later launches.
	/// </summary>
	public void RevmoveButtonandSetPlayerPrefab()
	{
		PlayerPrefs.SetInt("REMOVE_ADS", 1);
		_removeAdsbutton.SetActive(false);
	}

	public void Restartbuttonanimation()
	{
		// The three scale steps take 0.05 s each and are relative to the scale of the object named
		// GameRestart: 1.2x, then 0.8x, then back to 1.0x. The CCallFunc then runs RestartcallBack
		// about 0.15 s after the start.
		if(animationHolder1 == null)
		{
			animationHolder1 = new GameObject();
			
			GameObject ActionButton = GameObject.Find("GameRestart");
			Vector3 localScaleOfGameObject = ActionButton.transform.localScale;
			if(ActionButton != null)
			{
				CScaleTo scaleAction1= animationHolder1.AddComponent<CScaleTo> ();
				scaleAction1.actionWith(_restartButton,new Vector2(localScaleOfGameObject.x*1.2f,localScaleOfGameObject.y*1.2f),0.05f);
				
				CScaleTo scaleAction2= animationHolder1.AddComponent<CScaleTo> ();
				scaleAction2.actionWith(_restartButton,new Vector2(localScaleOfGameObject.x*0.8f,localScaleOfGameObject.y*0.8f),0.05f);
				
				CScaleTo scaleAction3= animationHolder1.AddComponent<CScaleTo> ();
				scaleAction3.actionWith(_restartButton,new Vector2(localScaleOfGameObject.x*1.0f,localScaleOfGameObject.y*1.0f),0.05f);
				
				CCallFunc call = animationHolder1.AddComponent<CCallFunc>();
				call.actionWithCallBack(RestartcallBack);
				
				CSequence sequences = animationHolder1.AddComponent<CSequence>();
				sequences.actionWithActions(scaleAction1,scaleAction2,scaleAction3,call);
				
				sequences.runAction();
			}
		}
	}
	
	public void RestartcallBack()
	{
		// The holder must be destroyed and nulled so that a later animation request is not
		// blocked.
		if(animationHolder1)
		{
			Destroy(animationHolder1);
			animationHolder1 = null;
		}
		
		YesBtnGO.SetActive(true);
		NoBtnGO.SetActive(true);
		ResetBaseGO.SetActive(true);
		WantToResetTxtGO.SetActive(true);
		
		
	}


	public void buttonanimation()
	{
		// This builds the same 1.2x, 0.8x, 1.0x pulse on the Play button, ending in callBack.
		if(animationHolder1 == null)
		{
			animationHolder1 = new GameObject();
			
			GameObject ActionButton = GameObject.Find("Play");
			Vector3 localScaleOfGameObject = ActionButton.transform.localScale;
			if(ActionButton != null)
			{
				CScaleTo scaleAction1= animationHolder1.AddComponent<CScaleTo> ();
				scaleAction1.actionWith(_playbutton,new Vector2(localScaleOfGameObject.x*1.2f,localScaleOfGameObject.y*1.2f),0.05f);
				
				CScaleTo scaleAction2= animationHolder1.AddComponent<CScaleTo> ();
				scaleAction2.actionWith(_playbutton,new Vector2(localScaleOfGameObject.x*0.8f,localScaleOfGameObject.y*0.8f),0.05f);
				
				CScaleTo scaleAction3= animationHolder1.AddComponent<CScaleTo> ();
				scaleAction3.actionWith(_playbutton,new Vector2(localScaleOfGameObject.x*1.0f,localScaleOfGameObject.y*1.0f),0.05f);
				
				CCallFunc call = animationHolder1.AddComponent<CCallFunc>();
				call.actionWithCallBack(callBack);
				
				CSequence sequences = animationHolder1.AddComponent<CSequence>();
				sequences.actionWithActions(scaleAction1,scaleAction2,scaleAction3,call);
				
				sequences.runAction();
			}
		}
	}
	
	public void callBack()
	{
		// When callBack is reached from executeafterplay there is no holder to destroy, so it only
		// moves on.
		if(animationHolder1)
		{
			Destroy(animationHolder1);
			animationHolder1 = null;
		}
		
		// The scene counter on the main camera is increased before the level selection scene is
		// loaded.
		Camera.main.GetComponent<wp8backbtnImp>().IncreaseSceneNo();
		
		GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().LoadLevelSelectionScene();
	}

	public void SaveAllTheDataAtFirstLaunchOfLevel()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so seeding runs on a fresh install and
		// again after a reset that sets this key to 0.
		if(PlayerPrefs.GetInt("FIRST_LAUNCH") == 0)
		{

			NotificationControls();


			PlayerPrefs.SetInt("ADS_COUNT",0);
			PlayerPrefs.SetInt("FIRST_LAUNCH",1);

			PlayerPrefs.SetInt("CURRENTGAMELEVELNO",1);
			PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS",200);
			PlayerPrefs.SetInt("TOTAL_COLLECTED_STARS",0);

			// Of the 10 colors, 1 to 3 start unlocked.
			for(int i=1; i <= 10; i++)
			{
				string str = "TOTAL_COLOR_OPENED" + i;
				if(i > 3)
					PlayerPrefs.SetString(str, "FALSE");
				else
					PlayerPrefs.SetString(str, "TRUE");
			}

			// Of the 63 decorations, 1 to 10 start unlocked.
			for(int i=1; i <= 63; i++)
			{
				string str = "TOTAL_DECORATION_OPEN" + i;
				if(i > 10)
					PlayerPrefs.SetString(str, "FALSE");
				else
					PlayerPrefs.SetString(str, "TRUE");
			}

			PlayerPrefs.SetInt("COLOR_PRICE",250);
			PlayerPrefs.SetInt("DECORATION_PRICE",100);

			// Tools 1, 2 and 7 start unlocked, and each locked tool gets a price key.
			PlayerPrefs.SetString("TOOL1", "TRUE");
			PlayerPrefs.SetString("TOOL2", "TRUE");
			PlayerPrefs.SetString("TOOL3", "FALSE");
			PlayerPrefs.SetInt("TOOL3PRICE", 500);
			PlayerPrefs.SetString("TOOL4", "FALSE");
			PlayerPrefs.SetInt("TOOL4PRICE", 750);
			PlayerPrefs.SetString("TOOL5", "FALSE");
			PlayerPrefs.SetInt("TOOL5PRICE", 800);
			PlayerPrefs.SetString("TOOL6", "FALSE");
			PlayerPrefs.SetInt("TOOL6PRICE", 1750);
			PlayerPrefs.SetString("TOOL7", "TRUE");
			PlayerPrefs.SetString("TOOL8", "FALSE");
			PlayerPrefs.SetInt("TOOL8PRICE", 2000);
			PlayerPrefs.SetString("TOOL9", "FALSE");
			PlayerPrefs.SetInt("TOOL9PRICE", 2250);

			PlayerPrefs.SetInt("LEVEL1STARCOUNT", 12);
			PlayerPrefs.SetInt("LEVEL2STARCOUNT", 56);
			PlayerPrefs.SetInt("LEVEL3STARCOUNT", 65);
			PlayerPrefs.SetInt("LEVEL4STARCOUNT", 157);
			PlayerPrefs.SetInt("LEVEL5STARCOUNT", 110);
			PlayerPrefs.SetInt("LEVEL6STARCOUNT", 112);
			PlayerPrefs.SetInt("LEVEL7STARCOUNT", 102);
			PlayerPrefs.SetInt("LEVEL8STARCOUNT", 259);
			PlayerPrefs.SetInt("LEVEL9STARCOUNT", 140);
			PlayerPrefs.SetInt("LEVEL10STARCOUNT", 74);


			PlayerPrefs.SetInt("LEVEL11STARCOUNT", 148);
			PlayerPrefs.SetInt("LEVEL12STARCOUNT", 97);
			PlayerPrefs.SetInt("LEVEL13STARCOUNT", 210);
			PlayerPrefs.SetInt("LEVEL14STARCOUNT", 30);
			PlayerPrefs.SetInt("LEVEL15STARCOUNT", 192);
			PlayerPrefs.SetInt("LEVEL16STARCOUNT", 91);
			PlayerPrefs.SetInt("LEVEL17STARCOUNT", 57);
			PlayerPrefs.SetInt("LEVEL18STARCOUNT", 84);
			PlayerPrefs.SetInt("LEVEL19STARCOUNT", 60);
			PlayerPrefs.SetInt("LEVEL20STARCOUNT", 42);

			PlayerPrefs.SetInt("LEVEL21STARCOUNT", 32);
			PlayerPrefs.SetInt("LEVEL22STARCOUNT", 29);
			PlayerPrefs.SetInt("LEVEL23STARCOUNT", 100);
			PlayerPrefs.SetInt("LEVEL24STARCOUNT", 71);
			PlayerPrefs.SetInt("LEVEL25STARCOUNT", 32);
			PlayerPrefs.SetInt("LEVEL26STARCOUNT", 74);
			PlayerPrefs.SetInt("LEVEL27STARCOUNT", 148);
			PlayerPrefs.SetInt("LEVEL28STARCOUNT", 49);
			PlayerPrefs.SetInt("LEVEL29STARCOUNT", 74);
			PlayerPrefs.SetInt("LEVEL30STARCOUNT", 74);

			PlayerPrefs.SetInt("LEVEL31STARCOUNT", 345);
			PlayerPrefs.SetInt("LEVEL32STARCOUNT", 74);
			PlayerPrefs.SetInt("LEVEL33STARCOUNT", 82);
			PlayerPrefs.SetInt("LEVEL34STARCOUNT", 75);
			PlayerPrefs.SetInt("LEVEL35STARCOUNT", 160);
			PlayerPrefs.SetInt("LEVEL36STARCOUNT", 109);
			PlayerPrefs.SetInt("LEVEL37STARCOUNT", 148);
			PlayerPrefs.SetInt("LEVEL38STARCOUNT", 120);
			PlayerPrefs.SetInt("LEVEL39STARCOUNT", 96);
			PlayerPrefs.SetInt("LEVEL40STARCOUNT", 97);

			PlayerPrefs.SetInt("LEVEL41STARCOUNT", 91);
			PlayerPrefs.SetInt("LEVEL42STARCOUNT", 110);
			PlayerPrefs.SetInt("LEVEL43STARCOUNT", 48);
			PlayerPrefs.SetInt("LEVEL44STARCOUNT", 47);
			PlayerPrefs.SetInt("LEVEL45STARCOUNT", 62);
			PlayerPrefs.SetInt("LEVEL46STARCOUNT", 170);
			PlayerPrefs.SetInt("LEVEL47STARCOUNT", 124);
			PlayerPrefs.SetInt("LEVEL48STARCOUNT", 186);
			PlayerPrefs.SetInt("LEVEL49STARCOUNT", 52);
			PlayerPrefs.SetInt("LEVEL50STARCOUNT", 134);

			PlayerPrefs.SetInt("LEVEL51STARCOUNT", 39);
			PlayerPrefs.SetInt("LEVEL52STARCOUNT", 105);
			PlayerPrefs.SetInt("LEVEL53STARCOUNT", 17);
			PlayerPrefs.SetInt("LEVEL54STARCOUNT", 60);
			PlayerPrefs.SetInt("LEVEL55STARCOUNT", 94);
			PlayerPrefs.SetInt("LEVEL56STARCOUNT", 31);
			PlayerPrefs.SetInt("LEVEL57STARCOUNT", 54);
			PlayerPrefs.SetInt("LEVEL58STARCOUNT", 19);
			PlayerPrefs.SetInt("LEVEL59STARCOUNT", 120);
			PlayerPrefs.SetInt("LEVEL60STARCOUNT", 89);

			PlayerPrefs.SetInt("LEVEL61STARCOUNT", 152);
			PlayerPrefs.SetInt("LEVEL62STARCOUNT", 111);
			PlayerPrefs.SetInt("LEVEL63STARCOUNT", 120);
			PlayerPrefs.SetInt("LEVEL64STARCOUNT", 75);
			PlayerPrefs.SetInt("LEVEL65STARCOUNT", 121);
			PlayerPrefs.SetInt("LEVEL66STARCOUNT", 48);
			PlayerPrefs.SetInt("LEVEL67STARCOUNT", 65);
			PlayerPrefs.SetInt("LEVEL68STARCOUNT", 175);
			PlayerPrefs.SetInt("LEVEL69STARCOUNT", 124);
			PlayerPrefs.SetInt("LEVEL70STARCOUNT", 92);

			PlayerPrefs.SetInt("LEVEL71STARCOUNT", 94);
			PlayerPrefs.SetInt("LEVEL72STARCOUNT", 52);
			PlayerPrefs.SetInt("LEVEL73STARCOUNT", 87);
			PlayerPrefs.SetInt("LEVEL74STARCOUNT", 80);
			PlayerPrefs.SetInt("LEVEL75STARCOUNT", 68);
			PlayerPrefs.SetInt("LEVEL76STARCOUNT", 65);
			PlayerPrefs.SetInt("LEVEL77STARCOUNT", 200);
			PlayerPrefs.SetInt("LEVEL78STARCOUNT", 105);
			PlayerPrefs.SetInt("LEVEL79STARCOUNT", 168);
			PlayerPrefs.SetInt("LEVEL80STARCOUNT", 50);

			PlayerPrefs.SetInt("LEVEL81STARCOUNT", 86);
			PlayerPrefs.SetInt("LEVEL82STARCOUNT", 98);
			PlayerPrefs.SetInt("LEVEL83STARCOUNT", 85);
			PlayerPrefs.SetInt("LEVEL84STARCOUNT", 100);
			PlayerPrefs.SetInt("LEVEL85STARCOUNT", 71);
			PlayerPrefs.SetInt("LEVEL86STARCOUNT", 149);
			PlayerPrefs.SetInt("LEVEL87STARCOUNT", 133);
			PlayerPrefs.SetInt("LEVEL88STARCOUNT", 79);
			PlayerPrefs.SetInt("LEVEL89STARCOUNT", 250);
			PlayerPrefs.SetInt("LEVEL90STARCOUNT", 44);

			PlayerPrefs.SetInt("LEVEL91STARCOUNT", 220);
			PlayerPrefs.SetInt("LEVEL92STARCOUNT", 121);
			PlayerPrefs.SetInt("LEVEL93STARCOUNT", 92);
			PlayerPrefs.SetInt("LEVEL94STARCOUNT", 145);
			PlayerPrefs.SetInt("LEVEL95STARCOUNT", 111);
			PlayerPrefs.SetInt("LEVEL96STARCOUNT", 47);
			PlayerPrefs.SetInt("LEVEL97STARCOUNT", 124);
			PlayerPrefs.SetInt("LEVEL98STARCOUNT", 100);
			PlayerPrefs.SetInt("LEVEL99STARCOUNT", 124);
			PlayerPrefs.SetInt("LEVEL100STARCOUNT", 110);

			// Both times are set to now, so the first check finds less than a day elapsed and
			// CLAIMCOUNT at 0, which gives the 20-coin tier. The countdown is already at 00:00, so
			// the bonus is available at once.
			PlayerPrefs.SetString("BONUS_FIXED_TIME", ""+(DateTime.Now.AddMinutes(0)));
			PlayerPrefs.SetString("BONUS_HOUR_COUNTER_TIME", ""+(DateTime.Now.AddMinutes(0)));
		}
	}

	void NotificationControls()
	{
	}

	IEnumerator executeafterplay()
	{
		// The half-second delay comes before the level selection load, and the button sound is
		// requested after it.
		yield return new WaitForSeconds(0.5f);
		callBack();
		Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(0);
	}
}

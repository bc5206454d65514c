/*
 * Builds the level's patient-select screen from patient records gathered through
 * ReceiveDataFromXml, lays the patients out on a fixed 16-slot grid and draws it with
 * immediate-mode GUI. Start reads the level number from PlayerPrefs, has the XML reader fill the
 * record list, copies each record's coins, stars, patient number and five problems into per-slot
 * arrays, and asks DataMasterTimer which slots are unlocked and treatable. Update handles Escape,
 * shrinks pressed buttons and polls the timer to unlock hidden patients. OnGUI draws the grid,
 * auto-selects the first treatable patient and shows its details. The play button stores the
 * choice in PlayerPrefs and loads the gameplay scene.
 */
using UnityEngine;
using System.Collections;

public class LevelSelection : MonoBehaviour 
{
	/// <summary>
	/// Fill fraction of the progress bar; OnGUI multiplies the bar width by it, so 0.5 fills half
	/// the bar.
	/// </summary>
	private float barDisplay ;
	public Vector2 pos = new Vector2(20,40);
	public Vector2 size = new Vector2(200,40);
	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	/// <summary>
	/// When true, OnGUI draws only the progress bar and skips the whole patient screen.
	/// </summary>
	private bool forProgressinoBar;
	public GameObject Soundhandler;
	private float ScreenWidth;
	private float ScreenHeight;
	/// <summary>
	/// Screen size divided by a 768x1024 reference, so layout offsets written in reference pixels
	/// scale with the device.
	/// </summary>
	private float ScreenWidth_R;
	private float ScreenHeight_R;
	private float BtnXStartVal;
	private	float BtnYStartVal;
	private float XDisplacement;
	private float YDisplacement;
	private float WidthVal;
	private float HeightVal;
	/// <summary>
	/// Level number read from PlayerPrefs in Start; it is passed to the XML reader and the timer,
	/// and written back when Play is pressed.
	/// </summary>
	private int m_iGameLevelNo;
	private int m_ProbFontSize;
	public Rect SelectPatientRect;
	public GUIStyle SelectPatientStyle ;
	
	/// <summary>
	/// Indexed by zero-based slot in record order, not by patient number; CurrentPatientNo maps a
	/// slot to its one-based patient number.
	/// </summary>
	private int[] TotalCoins;
	private int[] TotalStars;
	private int[] CurrentPatientNo;
	public Texture bgTexture;
	public Texture StarTexture;
	public Texture CoinTexture;
	public Texture ClockImageTexture;
	
	private Texture2D[] Patientbtn;
	private GUIStyle[] lPatientbtnStyle;
	public GUIStyle[] PatientbtnStyle;
	
	private Texture2D[] PatientPhoto;
	private GUIStyle[] lPatientPhotoStyle;
	public GUIStyle[] PatientPhotoStyle;
	
	private Texture2D deleteTxt;
	private Texture2D playTxt;
	private Texture2D homeTxt;
	public GUIStyle deleteTxtStyle ;
	public GUIStyle playTxtStyle ;
	public GUIStyle HomeTxtStyle;
	
	public GameObject m_systemTimer;
	public GameObject Xmlreader;
	public GameObject storexml;
	/// <summary>
	/// GameObjects created by ReceiveDataFromXml, one per patient record, in the order the records
	/// arrive; that order fixes each patient's grid slot.
	/// </summary>
	private ArrayList m_arrxmldata;
	
	/// <summary>
	/// Row per slot, five problem strings per row, copied out of the records so they stay readable
	/// after the record objects are destroyed.
	/// </summary>
	private string[,] PatientProb;
	
	/// <summary>
	/// Number of records in the level; OnGUI draws patient buttons only for slots below this count.
	/// </summary>
	private int TotalPatientDisp;
	/// <summary>
	/// One-based slot of the patient whose details are shown; DisplayStarAndCoinsWithItsValue
	/// subtracts one to index the slot arrays.
	/// </summary>
	private int CurrentPatientDisp;
	/// <summary>
	/// Patient number (not slot) of the selection; it is saved as CURRENTFACE when Play is pressed.
	/// </summary>
	private int SelectedPatient;
	
	/// <summary>
	/// Slot of the last patient button pressed, or -1 before any press; it is not cleared
	/// afterwards, so Update keeps acting on the last pressed slot.
	/// </summary>
	private int currentindex;
	
	private string[] m_StatictimerValue;
	private string[] m_CurrentTimeVAlue;
	/// <summary>
	/// True while a slot is still locked, so OnGUI draws a clock over it; Update clears it once the
	/// timer unlocks the slot.
	/// </summary>
	private bool[] m_bForDisplayTime;
	private Rect[]	 m_RForTimeDisplay;
	private Rect[]	 m_RForPatientBtnDisp;
	private Rect[]	 m_RForPatientDelBtnDisp;
	private Rect[]	 m_RForBannerDisp;
	
	private bool m_bForDisplayPatientDetails;
	
	/// <summary>
	/// True when the slot is unlocked and its button is drawn; false slots are polled each frame in
	/// Update.
	/// </summary>
	private bool[] m_bForDispHidePatient;
	/// <summary>
	/// Treatable slots draw at full alpha and respond to clicks; others draw at half alpha and
	/// ignore clicks.
	/// </summary>
	private bool[] m_bForTreatedPatient;
	/// <summary>
	/// Stays true until OnGUI auto-selects the first treatable slot, so that choice is made once
	/// and later changes come only from clicks.
	/// </summary>
	private bool boolforpatientDisp;
	
	private string[] charectorNameArray;
	private string CurrentCharName;
	
	private int m_iDeleteIntVal;
	private bool m_bDeleteBoolVal;
	
	private int m_ideleteCount;
	
	/// <summary>
	/// Scale pair for buttonrect, shrunk to 80% on press while hovered and restored from
	/// originalscale on release.
	/// </summary>
	private Vector2 tempscale;
	private Vector2 originalscale;
	
	/// <summary>
	/// Size of the home button; at 768 wide its width is 768/9 = 85.3, and while pressed 85.3*0.8 =
	/// 68.3.
	/// </summary>
	private Vector2 tempscale1;
	private Vector2 originalscale1;
	
	private Rect buttonrect;
	private Rect buttonrect1;
	
	/// <summary>
	/// buttonrectTemp holds the drawn, possibly shrunk, patient button rects; OriginalRect keeps
	/// the unpressed sizes to restore on mouse up.
	/// </summary>
	private Rect[] buttonrectTemp;
	private Rect[] OriginalRect;
	private bool mbclickTheButton;
	private bool mbclickhomeanimation;
	
	/// <summary>
	/// Set by OnGUI when the mouse goes down inside a patient button, cleared when a pass finds no
	/// hit; Update shrinks the button only while it is true.
	/// </summary>
	private bool checkingbuttonforimage;
	
	/// <summary>
	/// Static so other scripts can read it; set 0.5 s after a treatable patient is clicked and
	/// cleared whenever Start runs.
	/// </summary>
	public static bool playbuttonclick;
	
	public Font gothic;
	public Font normal;
		
	//Steve,Agnes,Carl,SisAgatha,Priscilla,Gerald,Craselda,Nick,Zabby,Justin,Sophia,Anna,Carmen

	void Start () 
	{

		
	        // Start also runs again from resetAllThingsofGame, so it must rebuild every array and
	        // flag instead of assuming fresh fields.
	        playbuttonclick = false;
			currentindex = -1;
			buttonrectTemp = new Rect[16];
			OriginalRect = new Rect[16];
			
             ScreenWidth = Screen.width;    
	         ScreenHeight = Screen.height; 	

		 	// On a 768x1024 screen this gives 102.4 by 85.3.
		 	tempscale.x = ScreenWidth / 7.5f;
			tempscale.y = ScreenHeight / 12.0f;
			
			originalscale = tempscale;
			
			// Hover rect for tempscale, at 71% across and 80% down the screen.
			buttonrect = new Rect(ScreenWidth/1.4f,ScreenHeight/1.25f,tempscale.x,tempscale.y);
			
		 	tempscale1.x = ScreenWidth / 9f;
			tempscale1.y = ScreenHeight / 11f;
			
			originalscale1 = tempscale1;
			
			// Same origin as the home button drawn in OnGUI, so hovering it lets Update animate
			// the home button.
			buttonrect1 = new Rect(ScreenWidth/50.2f,ScreenHeight/50f,tempscale1.x,tempscale1.y);

             // On 1536x2048 both ratios are 2, doubling every reference-pixel offset.
             ScreenWidth_R = ScreenWidth/768f;   
	         ScreenHeight_R = ScreenHeight/1024.0f; 
			 
			 
				// Truncated to int: 768/25 = 30.72 becomes 30.
				m_ProbFontSize = (int)(ScreenWidth / 25.0f);
			
				// Only a starting value; OnGUI sets this style's size to Screen.width/20 before
				// drawing its label.
				SelectPatientStyle.fontSize = 33;

				if(Screen.height < 1000)
				{
					SelectPatientStyle.fontSize = 15;
				}
			
				m_iDeleteIntVal = 0;
				m_bDeleteBoolVal = false;
			
				barDisplay = 0.0F;
				// Progress bar sits at 40% across and about 53% down, a quarter of the screen wide
				// and a 25th high.
				pos = new Vector2((int)(ScreenWidth / 2.5f),(int)(ScreenHeight / 1.9f));
				// set a known size for the progress bar on this screen
				size = new Vector2((int)(ScreenWidth / 4.0f),(int)(ScreenHeight / 25.0f));
				forProgressinoBar = false;
				boolforpatientDisp = true;
				
				charectorNameArray = new string[15];
				
				charectorNameArray[0] = "Steve";
				charectorNameArray[1] = "Agnes";
				charectorNameArray[2] = "Carl";
				charectorNameArray[3] = "SisAgatha";
				charectorNameArray[4] = "Priscilla";
				charectorNameArray[5] = "Gerald";
				charectorNameArray[6] = "Craselda";
				charectorNameArray[7] = "Nick";
				charectorNameArray[8] = "Zabby";
				charectorNameArray[9] = "Justin";
				charectorNameArray[10] = "Sophia";
				charectorNameArray[11] = "Anna";
				charectorNameArray[12] = "Carmen";
				charectorNameArray[13] = "Monster";
				charectorNameArray[14] = "CaptionSkull";
				
			
				m_bForDisplayTime = new bool[16];
				for(int i=0; i<16; i++)
				{
					m_bForDisplayTime[i] = false;
				}
			
				m_RForBannerDisp = new Rect[16];
				for(int i=0; i<16; i++)
				{
					m_RForBannerDisp[i] = new Rect(0.0f,0.0f,0.0f,0.0f);
				}
			
				m_RForPatientBtnDisp = new Rect[16];
				for(int i=0; i<16; i++)
				{
					m_RForPatientBtnDisp[i] = new Rect(0.0f,0.0f,0.0f,0.0f);
				}
			
				m_RForPatientDelBtnDisp = new Rect[16]; 
				for(int i=0; i<16; i++)
				{
					m_RForPatientDelBtnDisp[i] = new Rect(0.0f,0.0f,0.0f,0.0f);
				}
				m_RForTimeDisplay = new Rect[16];
				for(int i=0; i<16; i++)
				{
					m_RForTimeDisplay[i] = new Rect(0.0f,0.0f,0.0f,0.0f);
				}
			
			
			
				m_systemTimer.GetComponent<DataMasterTimer>().setTotalMinutsForDisplayWork(1);
				
				m_iGameLevelNo = PlayerPrefs.GetInt("CURRENTGAMELEVELNO");
				
				// The list must exist before parseleveldata runs, because ReceiveDataFromXml
				// appends to it.
				m_arrxmldata = new ArrayList();
				Xmlreader.GetComponent<writingXmlReader>().parseleveldata(m_iGameLevelNo);
					
				
				// Counted right after parsing returns, so only records added during that call are
				// counted.
				TotalPatientDisp = m_arrxmldata.Count;
			
				CurrentPatientDisp = 1;
				SelectedPatient = 1;
			
				PlayerPrefs.SetInt("TOTAL_PATIENT_IN_LEVEL",TotalPatientDisp);
			
				// Sized to the actual patient count, unlike the 16-slot arrays; OnGUI guards reads
				// with TotalPatientDisp before indexing them.
				m_bForDispHidePatient = new bool[TotalPatientDisp];
				m_bForTreatedPatient = new bool[TotalPatientDisp];
			    
				// Must follow the allocation above, since it writes these arrays, and precede the
				// loop below, so the timer data seeded on first launch is what the loop reads.
				SaveDataForfirstTimeInStartingOfEachLevel();
			
				// Overwrites the flags just seeded with the timer's stored state; patient numbers
				// passed to the timer are slot+1.
				for(int i=0; i<TotalPatientDisp ;i++)
				{
					m_bForDispHidePatient[i] = m_systemTimer.GetComponent<DataMasterTimer>().CheckAndReturnBoolValue(m_iGameLevelNo,i+1);
					if(!m_bForDispHidePatient[i])
					{
						m_bForDisplayTime[i] = true;
					}
					
					m_bForTreatedPatient[i] = m_systemTimer.GetComponent<DataMasterTimer>().CheckAndReturnBoolValueForPatientTreate(m_iGameLevelNo,i+1);
			   }
			
				// Fixed at 16 slots, matching the grid; a level with more records would index past
				// these arrays.
				TotalCoins = new int[16];
				TotalStars = new int[16];
				CurrentPatientNo = new int[16];
			
				// Needs ScreenWidth_R and ScreenHeight_R set above, and buttonrectTemp and
				// OriginalRect allocated, because the layout fills them.
				SetPatientPositionAccordingToPatients(TotalPatientDisp);
			
				Patientbtn = new Texture2D[16];
				PatientPhoto = new Texture2D[16];
			
				lPatientbtnStyle = new GUIStyle[16];
				lPatientPhotoStyle = new GUIStyle[16];
			
				// Each record's patient number picks its styles from the public arrays, so patient
				// 3 uses PatientbtnStyle[2] whatever slot it occupies.
				PatientProb = new string[m_arrxmldata.Count,5];
				for(int i=0; i < m_arrxmldata.Count;i++)
				{
					GameObject xmlobject = (GameObject)m_arrxmldata[i];
					StoreXmlData patientData = xmlobject.GetComponent<StoreXmlData>();
					TotalCoins[i] = patientData.GetCoinsCount();
					TotalStars[i] = patientData.GetStarCount();
									
					int patientNo = patientData.GetPatientnumber();
					// Patient numbers are one-based, hence the -1.
					lPatientbtnStyle[i] = PatientbtnStyle[patientNo-1];
					lPatientPhotoStyle[i] = PatientPhotoStyle[patientNo-1];
					CurrentPatientNo[i] = patientNo;
					for(int j=0; j < 5; j++)
					{
						PatientProb[i,j] = patientData.GetProblems(j);					
					}
				}
				// Patient numbers are 1-based, as in OnGUI, which replaces this name when it picks
				// the first treated patient.
				CurrentCharName = charectorNameArray[CurrentPatientNo[0]-1];
				m_bForDisplayPatientDetails = true;
		
	}
	
	
	/// <summary>
	/// Destroys the stored record objects and reruns Start, which re-reads the level number,
	/// re-parses the XML and rebuilds all slot state.
	/// </summary>
	public void resetAllThingsofGame()
	{
		
		if(m_arrxmldata!=null)
		{
			// The i--,i++ step leaves i at 0; each pass removes the first element, so the loop
			// ends when the list is empty.
			for (int i=0; i<m_arrxmldata.Count; i--,i++) 
			{
				GameObject xmlobject = (GameObject)m_arrxmldata[i];
				m_arrxmldata.Remove(xmlobject);
				Destroy(xmlobject);
			}
		}
		
		// Start creates a new record list, so the emptied one is dropped.
		Start();

	}
	/// <summary>
	/// On the first entry into a level, marks every patient visible and treatable and asks the
	/// timer to seed per-patient data; on later entries it increments ADS_COUNT and requests a
	/// full-screen ad.
	/// </summary>
	void SaveDataForfirstTimeInStartingOfEachLevel()
	{
			string currentLevelLaunchKey = "CURRENT_LEVEL_LAUNCH" + m_iGameLevelNo;
			
			// PlayerPrefs.GetInt returns 0 for a missing key, so a level never entered takes this
			// branch, then sets the key to 1.
			if(PlayerPrefs.GetInt(currentLevelLaunchKey) == 0)
			{
				PlayerPrefs.SetInt(currentLevelLaunchKey,1);
				for(int i=0; i<TotalPatientDisp ;i++)
				{
					m_bForDispHidePatient[i] = true;
					m_bForTreatedPatient[i] = true;
					m_systemTimer.GetComponent<DataMasterTimer>().OnLevelWisePatientDataOnFirstTime(m_iGameLevelNo,i+1);
				}
				
			}
			else
			{
				// With a stored count of 0 or more, the incremented value is at least 1, so the
				// request goes out and the count returns to 0.
				int adsCount = PlayerPrefs.GetInt("ADS_COUNT");
				adsCount = adsCount + 1;
				
				PlayerPrefs.SetInt("ADS_COUNT",adsCount);
				if(PlayerPrefs.GetInt("ADS_COUNT") >= 1)
				{
					Debug.Log("Full Screen Ads");
					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads,string.Empty,null);
					PlayerPrefs.SetInt("ADS_COUNT",0);
				}
			}
	}
	
	/// <summary>
	/// Per-frame input and unlock polling; it runs before OnGUI in Unity's frame, so its press
	/// checks see the hit flags from the previous GUI pass.
	/// </summary>
	void Update () 
	{
		
            // Escape (the Android back key) leaves for the main menu as the home button does.
            if(Input.GetKeyDown(KeyCode.Escape))
			{
				GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().setboolValueAtHomeButtonClick();
				GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().LoadMainMenuScene();
			}
		
		    // Shrinks the pressed patient button to 80% per side: a 130x150 button becomes 104x120
		    // until release.
		    if(Input.GetMouseButtonDown(0))
			{
				if(currentindex != -1)
				{
					if(checkingbuttonforimage)
					{
						buttonrectTemp[currentindex].width = buttonrectTemp[currentindex].width * 0.8f; 
						buttonrectTemp[currentindex].height = buttonrectTemp[currentindex].height * 0.8f ; 
					}
				}
			}
			
		  // Release restores size from OriginalRect, undoing the shrink whichever button was
		  // pressed.
		  if(Input.GetMouseButtonUp(0))
		   {
			  
	          if(currentindex != -1)
		       {
				 buttonrectTemp[currentindex].width = OriginalRect[currentindex].width;     
				 buttonrectTemp[currentindex].height = OriginalRect[currentindex].height;     
			      
		       }
			  	
		   }
			
		    // Press and release feedback for the two hover rects, using the flags OnGUI sets from
		    // the mouse position.
		    if(Input.GetMouseButtonDown(0))
			{
				if(mbclickTheButton)
				tempscale = tempscale * 0.8f;
			}

		   if(Input.GetMouseButtonUp(0))
		   {
			 
			  tempscale = originalscale;
		   }
			  
			   if(Input.GetMouseButtonDown(0))
				{
					if(mbclickhomeanimation)
					tempscale1 = tempscale1 * 0.8f;
				}

			   if(Input.GetMouseButtonUp(0))
			   {

				  tempscale1 = originalscale1;
			   }
			  
			//find out which patients are for hide but display time and then call CheckTimeForUnLockingParticularPatient and then display .
			for(int i=0;i<TotalPatientDisp;i++)
			{
				// Only locked slots are polled; once the timer reports the slot unlocked, its
				// clock overlay is turned off.
				if(!m_bForDispHidePatient[i])
				{
					m_bForDispHidePatient[i] = m_systemTimer.GetComponent<DataMasterTimer>().CheckTimeForUnLockingParticularPatient(m_iGameLevelNo,i+1);
						if(m_bForDispHidePatient[i])
						{
							m_bForDisplayTime[i] = false;
						}
				}
			}

		 // Time.time counts from startup, so the bar fills at 20% per second of play time: after 3
		 // s it is 0.6 full.
		 if (forProgressinoBar)
			//increment the barDisplay with time
			barDisplay = Time.time*0.2f; 
	}
	/// <summary>
	/// Derives grid origin, spacing and cell size from the screen, then builds all slot rects.
	/// </summary>
	void SetPatientPositionAccordingToPatients(int PatientCount)
	{
		    BtnXStartVal = Screen.width / 25.0f;
			BtnYStartVal = Screen.height / 5.5f;
		
			XDisplacement = 150 * ScreenWidth_R;
			YDisplacement = 205 * ScreenHeight_R; 
		
			WidthVal =  130 * ScreenWidth_R;
			HeightVal = 150 * ScreenHeight_R;

			setRectValueForTimeDisplay();
	}
	

	/// <summary>
	/// Slot i sits at column i%3 and row i/3, so slot 15 starts a sixth row. On 768x1024,
	/// XDisplacement is 150, YDisplacement 205 and the origin (30.7, 186.2), so slot 4 lands at
	/// (180.7, 391.2) with size 130x150.
	/// </summary>
	void setRectValueForTimeDisplay()
	{
		m_RForBannerDisp[0] = new Rect(BtnXStartVal+(0*XDisplacement),  
									   BtnYStartVal+(0*YDisplacement),
									   WidthVal,HeightVal);
		
		m_RForBannerDisp[1] = new Rect(BtnXStartVal+(1*XDisplacement),  
									   BtnYStartVal+(0*YDisplacement),
									   WidthVal,HeightVal);
		
		m_RForBannerDisp[2] = new Rect(BtnXStartVal+(2*XDisplacement),  
									   BtnYStartVal+(0*YDisplacement),
									   WidthVal,HeightVal);	
		
		m_RForBannerDisp[3] = new Rect(BtnXStartVal+(0*XDisplacement),  
									   BtnYStartVal+(1*YDisplacement),
									   WidthVal,HeightVal);
		
		m_RForBannerDisp[4] = new Rect(BtnXStartVal+(1*XDisplacement),  
									   BtnYStartVal+(1*YDisplacement),
									   WidthVal,HeightVal);
		
		m_RForBannerDisp[5] = new Rect(BtnXStartVal+(2*XDisplacement),  
									   BtnYStartVal+(1*YDisplacement),
									   WidthVal,HeightVal);	
		
		m_RForBannerDisp[6] = new Rect(BtnXStartVal+(0*XDisplacement),  
									   BtnYStartVal+(2*YDisplacement),
									   WidthVal,HeightVal);
		
		m_RForBannerDisp[7] = new Rect(BtnXStartVal+(1*XDisplacement),  
									   BtnYStartVal+(2*YDisplacement),
									   WidthVal,HeightVal);
		
		m_RForBannerDisp[8] = new Rect(BtnXStartVal+(2*XDisplacement),  
									   BtnYStartVal+(2*YDisplacement),
									   WidthVal,HeightVal);	
		
		m_RForBannerDisp[9] =  new Rect(BtnXStartVal+(0*XDisplacement),  
									   BtnYStartVal+(3*YDisplacement),
									   WidthVal,HeightVal);
		
		m_RForBannerDisp[10]  = new Rect(BtnXStartVal+(1*XDisplacement),  
									     BtnYStartVal+(3*YDisplacement),
									     WidthVal,HeightVal);
		
		m_RForBannerDisp[11] =  new Rect(BtnXStartVal+(2*XDisplacement),  
									        BtnYStartVal+(3*YDisplacement),
										WidthVal,HeightVal);	
		
		m_RForBannerDisp[12] =  new Rect(BtnXStartVal+(0*XDisplacement),  
									   BtnYStartVal+(4*YDisplacement),
									   WidthVal,HeightVal);
		
		m_RForBannerDisp[13]  = new Rect(BtnXStartVal+(1*XDisplacement),  
									     BtnYStartVal+(4*YDisplacement),
									     WidthVal,HeightVal);
		
		m_RForBannerDisp[14] =  new Rect(BtnXStartVal+(2*XDisplacement),  
									        BtnYStartVal+(4*YDisplacement),
										WidthVal,HeightVal);	
		
		m_RForBannerDisp[15] =  new Rect(BtnXStartVal+(0*XDisplacement),  
									   BtnYStartVal+(5*YDisplacement),
									   WidthVal,HeightVal);
		
		//------------------------------------
		
		m_RForPatientBtnDisp[0] = new Rect(BtnXStartVal+(0*XDisplacement),  
									   BtnYStartVal+(0*YDisplacement),
									   WidthVal,HeightVal);
		
		m_RForPatientBtnDisp[1] = new Rect(BtnXStartVal+(1*XDisplacement),  
									   BtnYStartVal+(0*YDisplacement),
									   WidthVal,HeightVal);
		
		m_RForPatientBtnDisp[2] = new Rect(BtnXStartVal+(2*XDisplacement),  
									   BtnYStartVal+(0*YDisplacement),
									   WidthVal,HeightVal);	
		
		m_RForPatientBtnDisp[3] = new Rect(BtnXStartVal+(0*XDisplacement),  
									   BtnYStartVal+(1*YDisplacement),
									   WidthVal,HeightVal);
		
		m_RForPatientBtnDisp[4] = new Rect(BtnXStartVal+(1*XDisplacement),  
									   BtnYStartVal+(1*YDisplacement),
									   WidthVal,HeightVal);
		
		m_RForPatientBtnDisp[5] = new Rect(BtnXStartVal+(2*XDisplacement),  
									   BtnYStartVal+(1*YDisplacement),
									   WidthVal,HeightVal);	
		
		m_RForPatientBtnDisp[6] = new Rect(BtnXStartVal+(0*XDisplacement),  
									   BtnYStartVal+(2*YDisplacement),
									   WidthVal,HeightVal);
		
		m_RForPatientBtnDisp[7] = new Rect(BtnXStartVal+(1*XDisplacement),  
									   BtnYStartVal+(2*YDisplacement),
									   WidthVal,HeightVal);
		
		m_RForPatientBtnDisp[8] = new Rect(BtnXStartVal+(2*XDisplacement),  
									   BtnYStartVal+(2*YDisplacement),
									   WidthVal,HeightVal);	
		
		m_RForPatientBtnDisp[9] =  new Rect(BtnXStartVal+(0*XDisplacement),  
									   BtnYStartVal+(3*YDisplacement),
									   WidthVal,HeightVal);
		
		m_RForPatientBtnDisp[10]  = new Rect(BtnXStartVal+(1*XDisplacement),  
									     BtnYStartVal+(3*YDisplacement),
									     WidthVal,HeightVal);
		
		m_RForPatientBtnDisp[11] =  new Rect(BtnXStartVal+(2*XDisplacement),  
									        BtnYStartVal+(3*YDisplacement),
										WidthVal,HeightVal);	
		
		m_RForPatientBtnDisp[12] =  new Rect(BtnXStartVal+(0*XDisplacement),  
									   BtnYStartVal+(4*YDisplacement),
									   WidthVal,HeightVal);
		
		m_RForPatientBtnDisp[13]  = new Rect(BtnXStartVal+(1*XDisplacement),  
									     BtnYStartVal+(4*YDisplacement),
									     WidthVal,HeightVal);
		
		m_RForPatientBtnDisp[14] =  new Rect(BtnXStartVal+(2*XDisplacement),  
									        BtnYStartVal+(4*YDisplacement),
										WidthVal,HeightVal);	
		
		m_RForPatientBtnDisp[15] =  new Rect(BtnXStartVal+(0*XDisplacement),  
									   BtnYStartVal+(5*YDisplacement),
									   WidthVal,HeightVal);
		
		
		// Copies the layout into both the drawn rects and the restore copies, so any press shrink
		// starts from the grid size.
		for(int i=0;i<m_RForPatientBtnDisp.Length;i++)
		{
		   buttonrectTemp[i] = m_RForPatientBtnDisp[i]; 	
		   OriginalRect[i] = m_RForPatientBtnDisp[i];   
		}
		
		//--------------------------------------
		
		m_RForPatientDelBtnDisp[0] = new Rect(BtnXStartVal+(0*XDisplacement),  
									   BtnYStartVal+(0*YDisplacement),
									   0,0);
		
		// Delete-button rects share the grid positions but have zero size.
		m_RForPatientDelBtnDisp[1] = new Rect(BtnXStartVal+(1*XDisplacement),  
									   BtnYStartVal+(0*YDisplacement),
									   0,0);
		
		m_RForPatientDelBtnDisp[2] = new Rect(BtnXStartVal+(2*XDisplacement),  
									   BtnYStartVal+(0*YDisplacement),
									   0,0);	
		
		m_RForPatientDelBtnDisp[3] = new Rect(BtnXStartVal+(0*XDisplacement),  
									   BtnYStartVal+(1*YDisplacement),
									   0,0);
		
		m_RForPatientDelBtnDisp[4] = new Rect(BtnXStartVal+(1*XDisplacement),  
									   BtnYStartVal+(1*YDisplacement),
									   0,0);
		
		m_RForPatientDelBtnDisp[5] = new Rect(BtnXStartVal+(2*XDisplacement),  
									   BtnYStartVal+(1*YDisplacement),
									   0,0);	
		
		m_RForPatientDelBtnDisp[6] = new Rect(BtnXStartVal+(0*XDisplacement),  
									   BtnYStartVal+(2*YDisplacement),
									   0,0);
		
		m_RForPatientDelBtnDisp[7] = new Rect(BtnXStartVal+(1*XDisplacement),  
									   BtnYStartVal+(2*YDisplacement),
									   0,0);
		
		m_RForPatientDelBtnDisp[8] = new Rect(BtnXStartVal+(2*XDisplacement),  
									   BtnYStartVal+(2*YDisplacement),
									   0,0);	
		
		m_RForPatientDelBtnDisp[9] =  new Rect(BtnXStartVal+(0*XDisplacement),  
									   BtnYStartVal+(3*YDisplacement),
									   0,0);
		
		m_RForPatientDelBtnDisp[10]  = new Rect(BtnXStartVal+(1*XDisplacement),  
									     BtnYStartVal+(3*YDisplacement),
									     0,0);
		
		m_RForPatientDelBtnDisp[11] =  new Rect(BtnXStartVal+(2*XDisplacement),  
									        BtnYStartVal+(3*YDisplacement),
									        0,0);	
		
		m_RForPatientDelBtnDisp[12] =  new Rect(BtnXStartVal+(0*XDisplacement),  
									   BtnYStartVal+(4*YDisplacement),
									   0,0);
		
		m_RForPatientDelBtnDisp[13]  = new Rect(BtnXStartVal+(1*XDisplacement),  
									     BtnYStartVal+(4*YDisplacement),
									     0,0);
		
		m_RForPatientDelBtnDisp[14] =  new Rect(BtnXStartVal+(2*XDisplacement),  
									     BtnYStartVal+(4*YDisplacement),
										 0,0);	
		
		m_RForPatientDelBtnDisp[15] =  new Rect(BtnXStartVal+(0*XDisplacement),  
									   BtnYStartVal+(5*YDisplacement),
									   0,0);
		
		//-------------------------------------
		
		m_RForTimeDisplay[0] = new Rect(BtnXStartVal+(0*XDisplacement) + (WidthVal/2.0f),  
									   BtnYStartVal+(0*YDisplacement) + (HeightVal/2.0f),
									   WidthVal,HeightVal);
		
		// Each time rect starts at the cell centre: half of WidthVal and HeightVal is added to the
		// cell origin.
		m_RForTimeDisplay[1] = new Rect(BtnXStartVal+(1*XDisplacement) + (WidthVal/2.0f),   
									   BtnYStartVal+(0*YDisplacement)+ (HeightVal/2.0f),
									   WidthVal,HeightVal);
		
		m_RForTimeDisplay[2] = new Rect(BtnXStartVal+(2*XDisplacement) + (WidthVal/2.0f),  
									   BtnYStartVal+(0*YDisplacement) + (HeightVal/2.0f),
									   WidthVal,HeightVal);	
		
		m_RForTimeDisplay[3] = new Rect(BtnXStartVal+(0*XDisplacement) + (WidthVal/2.0f),  
									   BtnYStartVal+(1*YDisplacement) + (HeightVal/2.0f),
									   WidthVal,HeightVal);
		
		m_RForTimeDisplay[4] = new Rect(BtnXStartVal+(1*XDisplacement) + (WidthVal/2.0f),  
									   BtnYStartVal+(1*YDisplacement) + (HeightVal/2.0f),
									   WidthVal,HeightVal);
		
		m_RForTimeDisplay[5] = new Rect(BtnXStartVal+(2*XDisplacement) + (WidthVal/2.0f),  
									   BtnYStartVal+(1*YDisplacement) + (HeightVal/2.0f),
									   WidthVal,HeightVal);	
		
		m_RForTimeDisplay[6] = new Rect(BtnXStartVal+(0*XDisplacement) + (WidthVal/2.0f),  
									   BtnYStartVal+(2*YDisplacement) + (HeightVal/2.0f),
									   WidthVal,HeightVal);
		
		m_RForTimeDisplay[7] = new Rect(BtnXStartVal+(1*XDisplacement) + (WidthVal/2.0f),  
									   BtnYStartVal+(2*YDisplacement) + (HeightVal/2.0f),
									   WidthVal,HeightVal);
		
		m_RForTimeDisplay[8] = new Rect(BtnXStartVal+(2*XDisplacement) + (WidthVal/2.0f),  
									   BtnYStartVal+(2*YDisplacement) + (HeightVal/2.0f),
									   WidthVal,HeightVal);	
		
		m_RForTimeDisplay[9] =  new Rect(BtnXStartVal+(0*XDisplacement) + (WidthVal/2.0f),  
									   BtnYStartVal+(3*YDisplacement) + (HeightVal/2.0f),
									   WidthVal,HeightVal);
		
		m_RForTimeDisplay[10]  = new Rect(BtnXStartVal+(1*XDisplacement) + (WidthVal/2.0f),  
									     BtnYStartVal+(3*YDisplacement) + (HeightVal/2.0f),
									     WidthVal,HeightVal);
		
		m_RForTimeDisplay[11] =  new Rect(BtnXStartVal+(2*XDisplacement) + (WidthVal/2.0f),  
									        BtnYStartVal+(3*YDisplacement) + (HeightVal/2.0f),
										    WidthVal,HeightVal);	
		
		m_RForTimeDisplay[12] =  new Rect(BtnXStartVal+(0*XDisplacement) + (WidthVal/2.0f),  
									   BtnYStartVal+(4*YDisplacement) + (HeightVal/2.0f),
									   WidthVal,HeightVal);
		
		m_RForTimeDisplay[13]  = new Rect(BtnXStartVal+(1*XDisplacement) + (WidthVal/2.0f),  
									     BtnYStartVal+(4*YDisplacement) + (HeightVal/2.0f),
									     WidthVal,HeightVal);
		
		m_RForTimeDisplay[14] =  new Rect(BtnXStartVal+(2*XDisplacement) + (WidthVal/2.0f),  
									        BtnYStartVal+(4*YDisplacement) + (HeightVal/2.0f),
										    WidthVal,HeightVal);	
		
		m_RForTimeDisplay[15] =  new Rect(BtnXStartVal+(0*XDisplacement) + (WidthVal/2.0f),  
									   BtnYStartVal+(5*YDisplacement) + (HeightVal/2.0f),
									   WidthVal,HeightVal);
	
	}

/// <summary>
/// Called several times per frame. It first updates hit and hover flags from the mouse, then draws
/// either the progress bar or the full patient screen.
/// </summary>
public void OnGUI()
{
	  	  Event e = Event.current;
		  
		  // Finds the first patient rect under a new press; if none is hit, checkingbuttonforimage
		  // ends false and currentindex keeps its old value.
		  for(int i=0;i<16;i++)
		  {
			  if (Input.GetMouseButtonDown(0) && buttonrectTemp[i].Contains(e.mousePosition)) 
			  {
					  checkingbuttonforimage = true;
					  currentindex = i;
					  break;
			  }
			  checkingbuttonforimage = false;
		  }
		  
		  // Hover tests use GUI coordinates (origin top-left), which is what the rects are built
		  // in.
		  if(buttonrect.Contains(e.mousePosition))
		  {
			mbclickTheButton = true;
		  }
		  else
		  {
		  mbclickTheButton = false;
		  }
		  
		  if(buttonrect1.Contains(e.mousePosition))
		  {
			mbclickhomeanimation = true;
		  }
		  else
		  {
		  mbclickhomeanimation = false;
		  }
		  
		  
		  
		  // The inner group clips the full-bar texture to size.x*barDisplay, so only that fraction
		  // of it shows over the empty bar.
		  if (forProgressinoBar)
		  {
		  	 	GUI.depth = -25;
				GUI.BeginGroup(new Rect(pos.x, pos.y, size.x, size.y)); 
			 	// draw the background of the progress bar using progressBarEmpty style
			  	GUI.Box(new Rect(0.0f,0.0f,size.x,size.y), progressBarEmpty); 
				GUI.BeginGroup (new Rect (0.0f,0.0f,size.x*barDisplay ,size.y));
				// draw the filled-in part
					GUI.Box(new Rect(0.0f,0.0f,size.x,size.y), progressBarFull);	 
				GUI.EndGroup();
				GUI.EndGroup();
		  }
		  else
		  {
			 GUI.color = new UnityEngine.Color(1,1,1,1);
			 // The background is drawn first so every later control appears over it.
			 GUI.DrawTexture(new Rect(0f,0f,Screen.width,Screen.height),bgTexture,ScaleMode.StretchToFill,true);
		
				// Sized by tempscale1, so the button shrinks while pressed over buttonrect1.
				if(GUI.Button(new Rect(ScreenWidth/50.2f,ScreenHeight/50f,tempscale1.x,tempscale1.y),homeTxt,HomeTxtStyle))
				{
					Debug.Log("fullscreen adds for home button");
					
					Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(0);
					
					GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().setboolValueAtHomeButtonClick();
					GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().LoadMainMenuScene();
				}	 
				
		    	// Clock overlay for locked slots, offset up-left from the time rect by a 12th of
		    	// screen width and a 20th of screen height.
		    	for(int i=0;i<16;i++)
			     {
					if(m_bForDisplayTime[i])
					{
						int TotalTime = m_systemTimer.GetComponent<DataMasterTimer>().GetTotalRemaningSeconds(i);
						TotalTime = 60 - TotalTime; 
						GUI.skin.label.fontSize = m_ProbFontSize-3;
						GUI.skin.label.alignment = TextAnchor.UpperCenter;
						
						GUI.DrawTexture(new Rect(m_RForTimeDisplay[i].x - Screen.width/12, 
			 			                m_RForTimeDisplay[i].y - Screen.height/20,
							            Screen.width/8.5f,Screen.height/10f),ClockImageTexture); 
						 
						
					}
				   }
				   

				     for(int i=0;i<16;i++)
				     {
						// The count check comes first so && skips the shorter visibility array for
						// slots past the patient count.
						if((TotalPatientDisp >= (i+1)) && (m_bForDispHidePatient[i]))
						{
				         	  GUI.color = new UnityEngine.Color(1,1,1,1);
					     	  
						// GUI.color tints everything drawn after it, so it is reset to opaque for
						// each slot and halved for untreatable ones.
						if(!(m_bForTreatedPatient[i]))
								{    
									GUI.color = new UnityEngine.Color(1,1,1,0.5f);
								}
								
              		
						 // First pass only: the first visible treatable slot in grid order becomes
						 // the default selection and sets the shown name.
						 if((m_bForTreatedPatient[i]) && (boolforpatientDisp))
						 {
						    CurrentPatientDisp = (i+1);
						    SelectedPatient = CurrentPatientNo[i];
						    boolforpatientDisp = false;
						    CurrentCharName = charectorNameArray[CurrentPatientNo[i]-1];
						 }
     	
						 
						 
						// Drawn with buttonrectTemp so the press shrink from Update shows; clicks
						// on untreatable slots do nothing.
						if(GUI.Button(buttonrectTemp[i],Patientbtn[i],lPatientbtnStyle[i]))
						{
							if(m_bForTreatedPatient[i])
							{
								
								StartCoroutine(lsbuttons());
								
								CurrentPatientDisp = (i+1);
								SelectedPatient = CurrentPatientNo[i];
								CurrentCharName = charectorNameArray[CurrentPatientNo[i]-1];
								
							}
						}
						
						
						
					  }
				   }
				GUI.color = new UnityEngine.Color(1,1,1,1);
				GUI.contentColor = UnityEngine.Color.white;
				
				
				
				// Integer division: 768/20 gives a font size of 38.
				SelectPatientStyle.fontSize = Screen.width/20;
				// The skin font is swapped only around this label and restored so later labels use
				// the normal font.
				GUI.skin.label.font = gothic;
				GUI.Label(new Rect(ScreenWidth/4,ScreenHeight/20,ScreenWidth/2,ScreenHeight/20),"Select Patient",SelectPatientStyle);
				GUI.skin.label.font = normal;
				
				if(m_bForDisplayPatientDetails)
				{
				    
					for(int i=0;i<16;i++)              
	                {
							
						// Matches only the selected slot, and only while it is visible and
						// treatable, so details never show for a locked or untreatable patient.
						if(CurrentPatientDisp == (i+1) && m_bForDispHidePatient[i] && m_bForTreatedPatient[i])
						{
							    
							   // Photo is larger than a grid cell by 80x110 reference pixels; the
							   // click does nothing.
							   if(GUI.Button(new Rect(Screen.width/1.5f,Screen.height/5.5f,
			        	    	   WidthVal + 80 * ScreenWidth_R,HeightVal + 110 * ScreenHeight_R),        
           	            	   PatientPhoto[CurrentPatientDisp-1],lPatientPhotoStyle[CurrentPatientDisp-1]))
				            	{
						  
					  		  	}
							  
								//Display Star and Coins According to patient
								DisplayStarAndCoinsWithItsValue(CurrentPatientDisp);
							
								
						}
						
					}
					
				  }  
		  }
	}	


/// <summary>
/// Runs after a patient click: waits half a second, sets playbuttonclick, logs the current slot's
/// stars and coins and plays sound 0. OnGUI updates the selection right after starting it, so the
/// log shows the new selection.
/// </summary>
System.Collections.IEnumerator lsbuttons()
{
	yield return new WaitForSeconds(0.5f);
	playbuttonclick = true;
	
	
	m_bForDisplayPatientDetails = true;
	
	
	Debug.Log("Clicked the button with an image = " + CurrentPatientDisp + 
	          "StarsCount = " + TotalStars[CurrentPatientDisp-1] + 
		      " CoinsCount =" + TotalCoins[CurrentPatientDisp-1]);
	
	Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(0);
}

/// <summary>
/// Draws star and coin icons with their counts, the name, the Play button and the problem list for
/// the current slot. It is called from OnGUI only when the selected slot is visible and treatable.
/// </summary>
void DisplayStarAndCoinsWithItsValue(int currentPatientno)
{
	//Star Texture
   GUI.DrawTexture(new Rect(ScreenWidth/1.4f,ScreenHeight/2.25f,ScreenWidth / 25.0f,ScreenHeight /26.0f),StarTexture);
	
	//Coin Texture
   GUI.DrawTexture(new Rect(ScreenWidth/1.4f,ScreenHeight/2.25f + 50 * ScreenHeight_R,ScreenWidth / 28.0f,ScreenHeight /28.0f),CoinTexture);
	
   GUI.contentColor = new Color(1,1,1,1);
   GUI.skin.label.fontSize = m_ProbFontSize;
   // Counts come from the slot arrays filled in Start, indexed by CurrentPatientDisp-1.
   GUI.Label(new Rect(ScreenWidth/1.25f,ScreenHeight/2.26f,ScreenWidth/5,ScreenHeight/20),TotalStars[CurrentPatientDisp-1].ToString());
   GUI.Label(new Rect(ScreenWidth/1.25f,ScreenHeight/2.26f+50 * ScreenHeight_R,ScreenWidth/5,ScreenHeight/20),TotalCoins[CurrentPatientDisp-1].ToString());
   GUI.Label(new Rect(ScreenWidth/1.35f,ScreenHeight/7.1f,ScreenWidth/5,ScreenHeight/20),CurrentCharName); 
	
	//play button
	
	if(GUI.Button(new Rect(ScreenWidth/1.4f,ScreenHeight/1.21f,ScreenWidth/9f,ScreenHeight/11f),playTxt,playTxtStyle))
	{
	    
		// Same i-stays-at-0 loop as in resetAllThingsofGame: destroys every record object before
		// leaving the scene.
		for (int i=0; i<m_arrxmldata.Count; i--,i++) 
			{
				GameObject xmlobject = (GameObject)m_arrxmldata[i];
				m_arrxmldata.Remove(xmlobject);
				Destroy(xmlobject);
			}
		
	
		Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(0);
		// PlayerPrefs carry the level, the patient number (face), the one-based slot and that
		// slot's star and coin totals into the gameplay scene.
		PlayerPrefs.SetInt("CURRENTGAMELEVELNO",m_iGameLevelNo);
		PlayerPrefs.SetInt("CURRENTFACE",SelectedPatient);
	
		PlayerPrefs.SetInt("CURRENTGAMEPATIENTNO",CurrentPatientDisp);
		PlayerPrefs.SetInt("TOTALSTARS",TotalStars[currentPatientno-1]);
		PlayerPrefs.SetInt("TOTALCOINS",TotalCoins[currentPatientno-1]);					
		Camera.main.GetComponent<wp8backbtnImp>().IncreaseSceneNo();
		GameObject.Find("LoadingPage").GetComponent<LoadingPageScr>().setLoadingPageBoolval(true);
		
		GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().LoadGamePlayScene();
	}
	
	
	// Only the row for the current slot is drawn: five red labels stacked 50 reference pixels
	// apart. They still draw after Play, since the strings live in PatientProb and not in the
	// destroyed records.
	for(int i=0;i<16;i++)
	{
		if((CurrentPatientDisp-1) == i)
		{
			for(int j=0; j < 5; j++)
			{
				
				GUI.skin.label.fontSize = m_ProbFontSize;
				
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				
				GUI.contentColor = UnityEngine.Color.red;
				GUI.Label(new Rect(ScreenWidth/1.5f,
								   ScreenHeight/1.80f + (j*(50 * ScreenHeight_R)),ScreenWidth/3,ScreenHeight/25),PatientProb[i,j]);					
				
			}
		}
	}
}

/// <summary>
/// Turns one parsed patient record into a StoreXmlData object made from the storexml prefab and
/// appends it, so arrival order becomes slot order. It requires the list Start creates before
/// parsing.
/// </summary>
public void ReceiveDataFromXml(int levelid,int coin,int star, 
	                              string prob1,string prob2,
	                              string prob3,string prob4,
	                              string prob5,int patientid)
{
	
	GameObject xmlobject = Instantiate(storexml) as GameObject;
	xmlobject.GetComponent<StoreXmlData>().SetAllTheXmlData(levelid,coin,star,
	                                                                   prob1,prob2,
	                                                                   prob3,prob4,
	                                                                   prob5,patientid);
	
	m_arrxmldata.Add(xmlobject);
	
}
	
}

/*
 * Draws a scaled tray of seven draggable tool images with immediate-mode GUI, and lets the player
 * press a tool, drag it with the pointer and release it to send it back home. DisplayTools must
 * run first: it lays out the tool rectangles, records the unlock level, loads purchase flags from
 * PlayerPrefs and then enables input. Update checks each press against that input gate, the unlock
 * level and the purchase flag. A press on an unpurchased tool opens the in-app purchase popup,
 * which also turns input off until a setter or UnLockSpecificToolInTray turns it back on. The hold
 * array is the state shared by Update, back, resetCp and GenerateTeethSubScreen, and it marks
 * which tool is being dragged.
 */
using UnityEngine;
using System;
using UnityEngine.SocialPlatforms;

public class Tray : MonoBehaviour
{
	/// <summary>
	/// Static, so one value is shared by every Tray; each tool's press test requires it to be true,
	/// and Start sets it to true.
	/// </summary>
	public static bool PlusbuttonTouch=false;
	public InAppPurcheseScript m_InAppPurchrseScr;
	public GameObject SteavenFaceGO=null;
	
	/// <summary>
	/// Tray background in 320x480 design units; unlike the tool rectangles it is scaled on every
	/// draw rather than stored scaled.
	/// </summary>
	public Texture2D image;
	public Rect imageRect;
	
	/// <summary>
	/// Once DisplayTools has run, imageRect1 through imageRect7 hold already scaled screen
	/// rectangles, so they are drawn and hit-tested directly and must not be passed through
	/// ResolutionHelper again.
	/// </summary>
	public Texture2D image1 ;
	public Rect imageRect1;

	public Texture2D image2 ;
	public Rect imageRect2;

	public Texture2D image3 ;
	public Rect imageRect3;
	
	public Texture2D image4 ;
	public Rect imageRect4;
	
	public Texture2D image5 ;
	public Rect imageRect5;
	
	public Texture2D image6 ;
	public Rect imageRect6;
	
	public Texture image7 ;
	public Rect imageRect7;

	public Texture light1;
	public Rect lightRect1;
	
	public Texture light2;
	public Rect lightRect2;
	
	public Texture light3;
	public Rect lightRect3;

	/// <summary>
	/// Lock overlays for tools 2 to 6 use entries 0 to 4 of these arrays, so both need at least
	/// five elements while a tool can still be locked.
	/// </summary>
	public Texture2D[] m_2Dlockimage;
	public Rect[] m_RlockimageRect;
	bool InGUI;
	/// <summary>
	/// One flag per dragged tool, with indices 0 to 6 matching imageRect1 to imageRect7; a press
	/// sets one index and clears the rest, so only one tool follows the pointer.
	/// </summary>
	bool[] hold;
	bool m_bTouchVal=false;
	/// <summary>
	/// Input gate: Update returns at once while this is false. DisplayTools,
	/// UnLockSpecificToolInTray and the two setters turn it on, and a purchase request turns it
	/// off.
	/// </summary>
	bool SetTouchAtBuyTime=false;

	Vector3 screenPoint;
	public Rect testRect;

	public GameObject subscreenmanager1;
	public GameObject subtatar;
	public GameObject subblack;
	public GameObject subhole;
	public GameObject subyellow;

	public GameObject instobj;

	// These below variables are ment to unlock the tools in tray at levels
	private int m_iToolUnLockVal=0;
	/// <summary>
	/// Tool n reads index n-1, which is filled from the PlayerPrefs key TOOLn; it stays null until
	/// DisplayTools creates it, and OnGUI indexes it only once the unlock level is at least 1.
	/// </summary>
	bool[] m_bInAppPurchese=null;

	/// <summary>
	/// Rewritten on every ResolutionHelper call as the current screen width over 320 and height
	/// over 480.
	/// </summary>
	private float widthFactor;
	private float heightFactor;

	void Start ()
	{
		// Ten slots are needed because the press handlers and back write indices up to 9; a fresh
		// array also drops any drag in progress.
		hold = new bool[10];
		PlusbuttonTouch = true;
	}
	
	public void resetAllThingsofGame()
	{
		// Rerunning Start clears the drag state and sets PlusbuttonTouch again, but leaves the
		// layout, unlock level and purchase flags as they are.
		Start ();
	}

	public void setToolTouchAtPurchesingTime(bool boolVal)
	{
		SetTouchAtBuyTime=boolVal;
	}

	public void SetToolTouchState(bool boolVal)
	{
		SetTouchAtBuyTime=boolVal;
	}
	//This function is to hide and show of the tools with " REQUIRED LEVEL "
	public void DisplayTools(int ToolsUnlockNo) 
	{
		// Tool n, for n from 2 to 6, can be pressed only when this value is at least n-1, so 3
		// makes tools 2, 3 and 4 usable; tools 1 and 7 ignore it.
		m_iToolUnLockVal=ToolsUnlockNo;
		m_bTouchVal=false;
		SetTouchAtBuyTime=true;
		
		// Each tool gets its home rectangle in 320x480 units, scaled to the screen; on a 640x960
		// screen (5.2, 363, 64, 369) becomes (10.4, 726, 128, 738). Mouse-up and resetCp restore
		// the same values.
		imageRect1.Set (5.2f, 363f, 64f, 369f);
		imageRect1 = ResolutionHelper (imageRect1);
		
		imageRect7.Set (242.6f, 376.6f, 28.2f, 95.3f);
		imageRect7 = ResolutionHelper (imageRect7);
		
		imageRect2.Set (70.9f, 372f, 25f, 90f);
		imageRect2 = ResolutionHelper (imageRect2);
		
		imageRect3.Set (102.9f, 372f, 27f, 91f);
		imageRect3 = ResolutionHelper (imageRect3);
		
		imageRect4.Set (138.8f, 372f, 35f, 85f);
		imageRect4 = ResolutionHelper (imageRect4);
		
		imageRect5.Set (182.2f, 372f, 24f, 89f);
		imageRect5 = ResolutionHelper (imageRect5);
		
		imageRect6.Set (214.6f, 367.6f, 28.2f, 95.3f);
		imageRect6 = ResolutionHelper (imageRect6);
		hold = new bool[10];


		// Key TOOL1 fills index 0, TOOL2 fills index 1 and so on; any value other than the exact
		// string "TRUE", including a missing key, counts as not purchased.
		m_bInAppPurchese=new bool[7];
		for(int i=0; i<7; i++)
		{
			string Tool="TOOL"+(i+1);
			string StringVal=PlayerPrefs.GetString(Tool);
			
			if(StringVal=="TRUE")
			{
				m_bInAppPurchese[i]=true;
			}
			else
			{
				m_bInAppPurchese[i]=false;
			}
		}
	}
	
	/// <summary>
	/// Sets the purchase flag for tool ltoolnum for this session and turns input back on; for
	/// ltoolnum 2 it sets index 1, which is what the imageRect2 press and draw code read.
	/// PlayerPrefs is only read here, for the log line. DisplayTools must have created the array
	/// first.
	/// </summary>
	public void UnLockSpecificToolInTray(int ltoolnum) //Hence we getting LockOrUnLock value as zero toolnumber starts at 1 not at zero
	{
		SetTouchAtBuyTime=true;

		string strTOOL="TOOL"+ltoolnum;
		string storedValue = PlayerPrefs.GetString(strTOOL);
		print("\nInTray CLASS Toolno = "+storedValue + " UnLockedTool = "+ltoolnum);
		m_bInAppPurchese[ltoolnum-1]=true;
	}
		
	
	void StartPurcheseforTheTools(int toolno)
	{
		// Tooth clones are removed before the popup opens, the same set that is cleared when tools
		// 1 and 7 are picked.
		Destroy (GameObject.Find("Dirtteeth(Clone)"));
		Destroy (GameObject.Find("Tartarteeth(Clone)"));
		Destroy (GameObject.Find("Blackteeth(Clone)"));
		Destroy (GameObject.Find("Holeteeth(Clone)"));
		Destroy (GameObject.Find("Yellowteeth(Clone)"));

		// Turning input off stops Update from handling further presses while the purchase popup is
		// showing.
		SetTouchAtBuyTime=false;
		// Looked up again on each request, so an object named InAppPurcheseGO must exist in the
		// scene at that moment.
		m_InAppPurchrseScr=GameObject.Find("InAppPurcheseGO").GetComponent<InAppPurcheseScript>();
		m_InAppPurchrseScr.DisplaypopUpForInAppPurchese(toolno);
	}
	
	
	void Update ()
	{
		// Nothing is handled while input is off, including drags and releases.
		if(SetTouchAtBuyTime==false)
		{
			return;
		}
#region teethTray
		// Each tool is tested twice: first the GUI rectangle against the pointer with y flipped
		// (GUI y grows down from the top, Input y grows up from the bottom), then isInsideButton,
		// which flips the rectangle instead; both describe the same area.
		if(imageRect1.Contains(new Vector3(Input.mousePosition.x,Screen.height - Input.mousePosition.y, Input.mousePosition.z)) && Input.GetMouseButtonDown(0) && PlusbuttonTouch==true )		
		{
			PlusbuttonTouch=true;
			if(isInsideButton(imageRect1))
			{
				if(Input.GetMouseButtonDown(0))
				{
					// Tool 1 needs no unlock or purchase, and picking it removes every tooth
					// clone.
					GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(13);
					m_bTouchVal=true;
					hold[0]=true;
					hold[1]=hold[2]=hold[3]=hold[4]=hold[5]=hold[6]=hold[7]=hold[8]=hold[9]=false;
					Destroy (GameObject.Find ("Dirtteeth(Clone)"));
					Destroy (GameObject.Find ("Tartarteeth(Clone)"));
					Destroy (GameObject.Find ("Blackteeth(Clone)"));
					Destroy (GameObject.Find ("Holeteeth(Clone)"));
					Destroy (GameObject.Find ("Yellowteeth(Clone)"));
				}
				
			}
		}

		if(imageRect2.Contains(new Vector3(Input.mousePosition.x,Screen.height - Input.mousePosition.y, Input.mousePosition.z)) && Input.GetMouseButtonDown(0) && PlusbuttonTouch==true )
		{
			print ("image2");
			PlusbuttonTouch=true;
			     // Tool 2 requires unlock level 1; if it is not purchased, the press opens the
			     // purchase popup for tool 2 instead of picking it up.
			     if(isInsideButton(imageRect2) && m_iToolUnLockVal>=1)
				{
				if(m_bInAppPurchese[1]==true)//1
				{
						GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(13);
						// The previous sub-screen instance is destroyed before the new one is
						// created, so picking another tool replaces it.
						Destroy (instobj);
						m_bTouchVal=true;
						hold[1]=true;
						hold[0]=hold[2]=hold[3]=hold[4]=hold[5]=hold[6]=hold[7]=hold[8]=hold[9]=false;
						instobj=(GameObject)Instantiate(subscreenmanager1);
					}
					else
					{
						StartPurcheseforTheTools(2);
					}
				}
		}

		if(imageRect3.Contains(new Vector3(Input.mousePosition.x,Screen.height - Input.mousePosition.y, Input.mousePosition.z)) && Input.GetMouseButtonDown(0) && PlusbuttonTouch==true )
		{
			PlusbuttonTouch=true;
				if(isInsideButton(imageRect3) && m_iToolUnLockVal >=2) //2
				{
				if(m_bInAppPurchese[2]==true) //2
				{
						GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(13);
						Destroy (instobj);
						m_bTouchVal=true;
						hold[2]=true;
						hold[0]=hold[1]=hold[3]=hold[4]=hold[5]=hold[6]=hold[7]=hold[8]=hold[9]=false;
						instobj=(GameObject)Instantiate(subtatar);
					}
					else
					{
						StartPurcheseforTheTools(3);
					}
				}
			}
			if(imageRect4.Contains(new Vector3(Input.mousePosition.x,Screen.height - Input.mousePosition.y, Input.mousePosition.z)) && Input.GetMouseButtonDown(0) && PlusbuttonTouch==true )
			{
				PlusbuttonTouch=true;
				if(isInsideButton(imageRect4) && m_iToolUnLockVal >=3) //3
				{
				if(m_bInAppPurchese[3]==true) //3
				{
						GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(13);
						Destroy (instobj);
						m_bTouchVal=true;
						hold[3]=true;
						hold[0]=hold[1]=hold[2]=hold[4]=hold[5]=hold[6]=hold[7]=hold[8]=hold[9]=false;
						instobj=(GameObject)Instantiate(subblack);
					}
					else
					{
						StartPurcheseforTheTools(4);
					}
				}
			}
			if(imageRect5.Contains(new Vector3(Input.mousePosition.x,Screen.height - Input.mousePosition.y, Input.mousePosition.z)) && Input.GetMouseButtonDown(0) && PlusbuttonTouch==true )
			{
				PlusbuttonTouch=true;
				m_bTouchVal=true;
				if(isInsideButton(imageRect5) && m_iToolUnLockVal >=4) //4
				{
				if(m_bInAppPurchese[4]==true) //4
				{
						GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(13);
						Destroy (instobj);
						hold[4]=true;
						hold[0]=hold[1]=hold[2]=hold[3]=hold[5]=hold[6]=hold[7]=hold[8]=hold[9]=false;
						instobj=(GameObject)Instantiate(subhole);
					}
					else
					{
						StartPurcheseforTheTools(5);
					}
				}
			}
			if(imageRect6.Contains(new Vector3(Input.mousePosition.x,Screen.height - Input.mousePosition.y, Input.mousePosition.z)) && Input.GetMouseButtonDown(0) &&  PlusbuttonTouch==true)
			{
				PlusbuttonTouch=true;
				if(isInsideButton(imageRect6) && m_iToolUnLockVal >=5)//5
				{
					if(m_bInAppPurchese[5]==true)//5
					{
						GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(13);
						Destroy (instobj);
						m_bTouchVal=true;
						hold[5]=true;
						hold[0]=hold[1]=hold[2]=hold[3]=hold[4]=hold[6]=hold[7]=hold[8]=hold[9]=false;
						instobj=(GameObject)Instantiate(subyellow);
					}
					else
					{
						StartPurcheseforTheTools(6);
					}
				}
			}
			// Tool 7, like tool 1, needs no unlock or purchase and clears all tooth clones.
			if(imageRect7.Contains(new Vector3(Input.mousePosition.x,Screen.height - Input.mousePosition.y, Input.mousePosition.z)) && Input.GetMouseButtonDown(0) && PlusbuttonTouch==true )
			{
				PlusbuttonTouch=true;
				if(isInsideButton(imageRect7))
				{
					GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(13);
					m_bTouchVal=true;
					hold[6]=true;
					hold[0]=hold[1]=hold[2]=hold[3]=hold[4]=hold[5]=hold[7]=hold[8]=hold[9]=false;
					Destroy (GameObject.Find ("Dirtteeth(Clone)"));
					Destroy (GameObject.Find ("Tartarteeth(Clone)"));
					Destroy (GameObject.Find ("Blackteeth(Clone)"));
					Destroy (GameObject.Find ("Holeteeth(Clone)"));
					Destroy (GameObject.Find ("Yellowteeth(Clone)"));
				}
		
			}
#endregion
			// While held, a tool's rectangle is recentred on the pointer each frame in GUI
			// coordinates; tool 1's centre sits height/3.5 below the pointer, so the pointer is
			// near its top.
			if(hold[0] == true)
			{
				imageRect1.center = new Vector2(Input.mousePosition.x - imageRect1.width/20, Screen.height -Input.mousePosition.y + imageRect1.height/3.5f);
			}

			// Tools 2 to 7 are centred width/20 to the right of the pointer and height/3 above it;
			// with a scaled height of 180, the centre sits 60 pixels above the pointer.
			if(hold[1] == true)
			{
				imageRect2.center = new Vector2(Input.mousePosition.x + imageRect2.width/20, Screen.height -Input.mousePosition.y - imageRect2.height/3);
			}

			if(hold[2] == true)
			{
				imageRect3.center = new Vector2(Input.mousePosition.x + imageRect3.width/20, Screen.height -Input.mousePosition.y - imageRect3.height/3);
			}
			
			if(hold[3] == true)
			{
				imageRect4.center = new Vector2(Input.mousePosition.x + imageRect4.width/20, Screen.height -Input.mousePosition.y - imageRect4.height/3);
			}
			
			if(hold[4] == true)
			{
				imageRect5.center = new Vector2(Input.mousePosition.x + imageRect5.width/20, Screen.height -Input.mousePosition.y - imageRect5.height/3);
			}
			
			if(hold[5] == true)
			{
				imageRect6.center = new Vector2(Input.mousePosition.x + imageRect6.width/20, Screen.height -Input.mousePosition.y - imageRect6.height/3);
			}
			
			if(hold[6] == true)
			{
				imageRect7.center = new Vector2(Input.mousePosition.x + imageRect7.width/20, Screen.height -Input.mousePosition.y  - imageRect7.height/3);
			}

		// On release, the held tool returns to its home rectangle and its matching tooth clone is
		// destroyed; tool 1 relies on back to clear hold[0].
		if(Input.GetMouseButtonUp(0))
		{
			if(hold[0] == true)
			{
				back();
				imageRect1.Set (5.2f, 363f, 64f, 369f);
				imageRect1 = ResolutionHelper (imageRect1);
			}
			if(hold[1] == true)
			{
				hold[1] = false;
				back();
				imageRect2.Set (70.9f, 372f, 25f, 90f);
				imageRect2 = ResolutionHelper (imageRect2);
				Destroy (GameObject.Find ("Dirtteeth(Clone)"));
			}

			if(hold[2] == true)
			{
				hold[2] = false;
				back();
				imageRect3.Set (102.9f, 372f, 27f, 91f);
				imageRect3 = ResolutionHelper (imageRect3);
				Destroy (GameObject.Find ("Tartarteeth(Clone)"));
			}
			
			if(hold[3] == true)
			{
				hold[3] = false;
				back();
				imageRect4.Set(138.8f, 372f, 35f, 85f);
				imageRect4 = ResolutionHelper (imageRect4);
				Destroy (GameObject.Find ("Blackteeth(Clone)"));
			}
			
			if(hold[4] == true)
			{
				hold[4] = false;
				back();
				imageRect5.Set (182.2f, 372f, 24f, 89f);
				imageRect5 = ResolutionHelper (imageRect5);
				Destroy (GameObject.Find ("Holeteeth(Clone)"));
			}
			
			if(hold[5] == true)
			{
				hold[5] = false;
				back();
				imageRect6.Set (214.6f, 367.6f, 28.2f, 95.3f);
				imageRect6 = ResolutionHelper (imageRect6);
				Destroy (GameObject.Find ("Yellowteeth(Clone)"));
			}
			
			if(hold[6] == true)
			{
				hold[6] = false;
				back();
				imageRect7.Set (242.6f, 376.6f, 28.2f, 95.3f);
				imageRect7 = ResolutionHelper (imageRect7);
			}
		}
	}
	
	//this one is a workaround to some issues teeths are present in one scene and not in the other. when one scene teeth is touched the instatiated black teeth gets destroyed.
	//if the same scene is then loaded this method will create the scene.
	//same thing is done in cp.cs SEE THE CP.CS FOR OTHER PARTS OF THE WORK AROUND.
	void GenerateTeethSubScreen()
	{
		// Marks tool 4 as held and creates a fresh subblack instance, as a tool 4 press would, but
		// without the sound or the unlock and purchase checks.
		Destroy (instobj);
		m_bTouchVal=true;
		hold[3]=true;
		hold[0]=hold[1]=hold[2]=hold[4]=hold[5]=hold[6]=hold[7]=hold[8]=hold[9]=false;
		instobj=(GameObject)Instantiate(subblack);
	}
	
	//this one is a workaround to some issues teeths are present in one scene and not in the other. when one scene teeth is touched the instatiated black teeth gets destroyed.
	public void resetCp()
	{
		// Reverses GenerateTeethSubScreen or a tool 4 drag, in the same steps as the tool 4
		// mouse-up branch.
		hold[3]=false;
		back();
		imageRect4.Set (138.8f, 372f, 35f, 85f);
		imageRect4 = ResolutionHelper (imageRect4);
		Destroy (GameObject.Find ("Blackteeth(Clone)"));
	}
	
	void back ()
	{
		// Clears only the lowest set index and leaves any later ones; since a press leaves a
		// single index set, this drops whichever tool is being dragged.
		if(hold[0] == true)
		{
			hold[0] = false;
		}
		else if(hold[1] == true)
		{
			hold[1] = false;
		}
		else if(hold[2] == true)
		{
			hold[2] = false;
		}
		else if(hold[3] == true)
		{
			hold[3] = false;
		}
		else if(hold[4] == true)
		{
			hold[4] = false;
		}
		else if(hold[5] == true)
		{
			hold[5] = false;
		}
		else if(hold[6] == true)
		{
			hold[6] = false;
		}
		else if(hold[7] == true)
		{
			hold[7] = false;
		}
		else if(hold[8] == true)
		{
			hold[8] = false;
		}
		else if(hold[9] == true)
		{
			hold[9] = false;
		}
	}
	
	
	void OnGUI ()
	{
		// Depth -1 draws this GUI above GUI scripts that have higher depth values.
		GUI.depth = -1;
		// Logged on every OnGUI call while image7 is unassigned, which can happen more than once
		// per frame.
		if (!image7){
			Debug.LogError("Assign a Texture in the inspector.");
		}
		GUI.DrawTexture(ResolutionHelper(imageRect), image);
		GUI.DrawTexture(imageRect1, image1);
		GUI.DrawTexture(imageRect7, image7);
		// Tools 2 to 6 each have three looks: unlocked and purchased at full opacity, unlocked but
		// unpurchased at alpha 0.8, and locked at alpha 0.5 with a lock image on top. After each
		// faded draw the colour is reset to opaque white so later textures are not tinted.
		if( m_iToolUnLockVal >= 1 )
		{
		if(m_bInAppPurchese[1]==true)
		{
			GUI.DrawTexture (imageRect2, image2);
		}
		else
		{
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 0.8f);
			GUI.DrawTexture (imageRect2, image2);
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 1f);
		}
		}
		else
		{
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			GUI.DrawTexture (imageRect2, image2);
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 1f);
			// Lock overlay rectangles are kept in 320x480 units and scaled on each draw, like the
			// background.
			GUI.DrawTexture (ResolutionHelper(m_RlockimageRect[0]), m_2Dlockimage [0]);
		}
		

		if( m_iToolUnLockVal >= 2 )
		{
		if(m_bInAppPurchese[2]==true)
		{
			GUI.DrawTexture (imageRect3, image3);
		}
		else
		{
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 0.8f);
			GUI.DrawTexture (imageRect3, image3);
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 1f);
		}
		}
		else
		{
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			GUI.DrawTexture (imageRect3, image3);
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 1f);
			GUI.DrawTexture (ResolutionHelper(m_RlockimageRect[1]), m_2Dlockimage [1]);
		}
		

		if( m_iToolUnLockVal >= 3 )
		{
		if(m_bInAppPurchese[3]==true)
		{
			GUI.DrawTexture (imageRect4, image4);
		}
		else
		{
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 0.8f);
			GUI.DrawTexture (imageRect4, image4);
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 1f);
		}
		}
		else
		{
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			GUI.DrawTexture (imageRect4, image4);
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 1f);
			GUI.DrawTexture (ResolutionHelper(m_RlockimageRect[2]), m_2Dlockimage [2]);
		}
		
		if( m_iToolUnLockVal >= 4 )
		{
		if(m_bInAppPurchese[4]==true)
		{
			GUI.DrawTexture (imageRect5, image5);
		}
		else
		{
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 0.8f);
			GUI.DrawTexture (imageRect5, image5);
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 1f);
		}
		}
		else
		{
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			GUI.DrawTexture (imageRect5, image5);
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 1f);
			GUI.DrawTexture (ResolutionHelper(m_RlockimageRect[3]), m_2Dlockimage [3]);
		}
		
		
		if( m_iToolUnLockVal >=5 )
		{
		if(m_bInAppPurchese[5]==true)
		{
			GUI.DrawTexture (imageRect6, image6);
		}
		else
		{
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 0.8f);
			GUI.DrawTexture (imageRect6, image6);
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 1f);
		}
		}
		else
		{
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			GUI.DrawTexture (imageRect6, image6);
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 1f);
			GUI.DrawTexture (ResolutionHelper(m_RlockimageRect[4]), m_2Dlockimage [4]);
		}
	}

	/// <summary>
	/// Maps a rectangle from the 320x480 layout to the screen by scaling x and width by
	/// Screen.width/320, and y and height by Screen.height/480; on a 480x800 screen the factors are
	/// 1.5 and about 1.667.
	/// </summary>
	Rect ResolutionHelper (Rect rect)
	{
		// Calculate the ratio for the width and height.
		widthFactor = (float)Screen.width/320;
		heightFactor = (float)Screen.height/480;
		
		// Create a new Rect with the new coordinates and size.
		return new Rect (rect.x*widthFactor, rect.y*heightFactor, rect.width*widthFactor, rect.height*heightFactor);
	}
	
	/// <summary>
	/// Converts a GUI rectangle (top-left origin) into Input space (bottom-left origin) and tests
	/// the raw pointer; on a 960-pixel-high screen, a rectangle at y 744 with height 180 covers
	/// pointer y from 36 to 216.
	/// </summary>
	bool isInsideButton(Rect rect)
	{
		Vector2 mousePos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
		
		return new Rect ( rect.x, Screen.height - (rect.y+rect.height), rect.width, rect.height).Contains (mousePos);
	}
}

/*
 * Shows a purchase popup for a tool, color or decoration and spends the stored tulip count from
 * PlayerPrefs when the player confirms. One of the three Display methods picks the item and sets
 * exactly one mode flag. OnGUI then draws the popup, and the buy button runs a coroutine that sets
 * m_bbuyItem. On the next GUI pass the check method for the active mode either deducts the price
 * and unlocks the item through StevenFace, or opens the coin-buy screen. Positions are written for
 * a 320x480 layout and scaled by ResolutionHelper.
 */
using UnityEngine;
using System.Collections;

public class InAppPurcheseScript : MonoBehaviour {
	
	public GameObject SteavenFaceGO;
	public GameObject BuyCoinsGO;
	/// <summary>
	/// Holds the coin-buy screen created when the player cannot afford the item.
	/// </summary>
	private GameObject BuyCoinPopupGo;
	/// <summary>
	/// Holds the color or decoration screen that is re-created after cancelling or after a
	/// successful purchase.
	/// </summary>
	private GameObject screen;
	public GameObject subsreen;
	
	private GUISkin skin;
	/// <summary>
	/// Whether OnGUI draws the popup; the Display methods set it, and cancel, the buy coroutine and
	/// SetPurchesePopUpFAlse change it.
	/// </summary>
	private bool m_bshowInInAppPopUp;
	
	/// <summary>
	/// Set half a second after the buy button is pressed; each check method clears it in both
	/// outcomes, so one press leads to one purchase attempt.
	/// </summary>
	private bool m_bbuyItem;
	
	private int m_iNoOfCoins;
	
	/// <summary>
	/// Tool, color or decoration number; it is used to build the PlayerPrefs keys and the unlock
	/// calls.
	/// </summary>
	private int m_iItemNo;
	
	/// <summary>
	/// Mode flags: each Display method sets one of these true and the other two false, which picks
	/// the check method that acts on m_bbuyItem.
	/// </summary>
	private bool m_bForTool;
	private bool m_bForColor;
	private bool m_bForDecoration;
	
	public GUIStyle InAppBuyStyle;
	public GUIStyle InAppCancleStyle;
	public Texture2D InAppBg;
	public Rect InAppBGRect;
	public Texture2D InApptransparentBg;
	public Rect InApptransparentBgRect;
	
	// After BuyNowButton Is Clicked
	
	public Texture2D[] BuyItemImageArray;
	public Rect[] BuyitemRectArray;
	private Texture2D BuyItemImage;
	public Rect buyItemRect;

	public Rect TotalCoinsRect;
	public GUIStyle TotalCoinsStyle;
	
	public Rect RequiredCoinsRect;
	public GUIStyle RequiredCoinsStyle;
	
	private int m_iToolPrice;
	private int m_iTotalCoins;

	private int m_fontSize;
	
	private string m_sToolPrice;
	private string m_sTotalCoins;
	
	private Texture2D InappButTex;
	private Texture2D InAppCancleBut;
	
	/// <summary>
	/// Current and resting sizes of the buy button; Update shrinks the current size while the
	/// button is pressed and restores the resting size on release.
	/// </summary>
	private Vector2 tempscale;
	private Vector2 originalscale;

	private Vector2 tempscale1;
	private Vector2 originalscale1;
	
	/// <summary>
	/// Hover areas for the buy and cancel buttons, scaled once in Start from the full-size button
	/// dimensions.
	/// </summary>
	private Rect buttonrect;
	private Rect buttonrect1;
	
	private bool mbclickTheButtonBuy=false;
	private bool mbclickCancleanimation=false;
	
	public Font gothic;
	public Font normal;
	public Font yourfont;
	
	private float widthFactor;
	private float heightFactor;
	
	// Use this for initialization
	void Start () {
		
		tempscale.x = 100;
		tempscale.y = 35;
		originalscale = tempscale;
		
		// At 640x960 the factors are 2 and 2, so (110,365,100,35) becomes (220,730,200,70).
		buttonrect= ResolutionHelper(new Rect(110,365,tempscale.x,tempscale.y));

		tempscale1.x = 40;
		tempscale1.y = 45;
		originalscale1 = tempscale1;
		
		buttonrect1= ResolutionHelper(new Rect(220,75,tempscale1.x,tempscale1.y));
		
		m_bForTool = false;
		m_bForColor = false;
		m_bForDecoration = false;
		m_bshowInInAppPopUp = false;
		m_bbuyItem = false;
		
		m_sToolPrice = string.Empty;
		m_sTotalCoins = string.Empty;
		
		// Gives the popup a texture to draw before any Display method has chosen an item.
		BuyItemImage = BuyItemImageArray[0];
		
		// A 480-pixel-wide screen gives a 32-point font; the Display methods recompute this in
		// case the width has changed.
		m_fontSize = Screen.width / 15;
	}
	
	public void DisplaypopUpForInAppPurchese(int ToolNo)
	{
		// Tool numbers start at 1, so tool 3 uses image and rect index 2.
		m_iItemNo = ToolNo;
		
		m_bshowInInAppPopUp = true;
		
		m_bForTool = true;
		m_bForColor = false;
		m_bForDecoration = false;
		
		m_fontSize = Screen.width / 15;
		
		BuyItemImage = BuyItemImageArray[m_iItemNo-1]; 
		buyItemRect = BuyitemRectArray[m_iItemNo-1];
		 
		m_iTotalCoins = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");
		m_sTotalCoins = string.Empty;
		m_sTotalCoins = "You have \n"+m_iTotalCoins+"\ntulips";
		
		m_sToolPrice = string.Empty;
		// m_sToolPrice first holds the PlayerPrefs key, for example "TOOL3PRICE", and is then
		// overwritten with the text shown in the popup.
		m_sToolPrice = "TOOL"+m_iItemNo+"PRICE";
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so an unset price shows as 0.
		int toolPrice =  PlayerPrefs.GetInt(m_sToolPrice);
		
		m_sToolPrice = "Need "+toolPrice+" tulips\nto use the tool";
		
		SteavenFaceGO.GetComponent<StevenFace>().SetBoolValueForBuyStarsAndCoins(false);
	}
	
	public void DisplaypopUpForInAppPurcheseColor(int ColorNo)
	{
		// Color images start after an offset of 8, so color 1 uses image 9; every color shares
		// rect 9.
		BuyItemImage = BuyItemImageArray[ColorNo+8]; 
		buyItemRect = BuyitemRectArray[9];
		 
		m_iItemNo = ColorNo;
		
		m_bshowInInAppPopUp = true;
		
		m_bForTool = false;
		m_bForColor = true;
		m_bForDecoration = false;
		
		m_fontSize = Screen.width / 15;
		 
		m_iTotalCoins = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");
		m_sTotalCoins = string.Empty;
		m_sTotalCoins = "You Have \n"+m_iTotalCoins+"\ntulips";
		
		m_sToolPrice = string.Empty;
		
		int ColorPrice =  PlayerPrefs.GetInt("COLOR_PRICE");
		
		m_sToolPrice = "Need "+ColorPrice+" tulips\nto use the color";
		
		SteavenFaceGO.GetComponent<StevenFace>().SetBoolValueForBuyStarsAndCoins(false);
		SteavenFaceGO.GetComponent<StevenFace>().SetColorAndDecorationScriptStateOnPurchese(false,1);
		
		// Removes the open color sub screen so the popup is shown alone; cancel or a successful
		// purchase instantiates it again.
		if(GameObject.Find("subscreen manager(Clone)"))
			Destroy(GameObject.Find("subscreen manager(Clone)"));
	}
	
	public void DisplaypopUpForInAppPurcheseDecoration(int DecorationNo)
	{
		// Decoration images start after an offset of 18, so decoration 1 uses image 19; every
		// decoration shares rect 10.
		BuyItemImage = BuyItemImageArray[DecorationNo+18]; 
		buyItemRect = BuyitemRectArray[10];
		 
		m_iItemNo = DecorationNo;
		
		m_bshowInInAppPopUp = true;
		
		m_bForTool = false;
		m_bForColor = false;
		m_bForDecoration = true;
		
		m_fontSize = Screen.width / 15;
		
		m_iTotalCoins = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");
		m_sTotalCoins = string.Empty;
		m_sTotalCoins = "You Have \n"+m_iTotalCoins+"\ntulips";
		
		m_sToolPrice = string.Empty;
		
		int DecorationPrice =  PlayerPrefs.GetInt("DECORATION_PRICE");
		
		m_sToolPrice = "Need "+DecorationPrice+" tulips\nto use the decorate";
		
		SteavenFaceGO.GetComponent<StevenFace>().SetBoolValueForBuyStarsAndCoins(false);
		SteavenFaceGO.GetComponent<StevenFace>().SetColorAndDecorationScriptStateOnPurchese(false,2);
		
		// Tears down each decoration screen object that exists; the matching screen is rebuilt
		// from subsreen on cancel or after a purchase.
		if(GameObject.Find("DecorationScreenManager(Clone)"))
			Destroy(GameObject.Find("DecorationScreenManager(Clone)"));
		
		if(GameObject.Find("decorationbg(Clone)"))
			Destroy(GameObject.Find("decorationbg(Clone)"));
		
		if(GameObject.Find("subscreen manager(Clone)"))
			Destroy(GameObject.Find("subscreen manager(Clone)"));
		
		if(GameObject.Find("Decorationscreen(Clone)"))
			Destroy(GameObject.Find("Decorationscreen(Clone)"));
	}
	
	/// <summary>
	/// Sets popup visibility to the value passed; false hides it.
	/// </summary>
	public void SetPurchesePopUpFAlse(bool boolVal)
	{
		m_bshowInInAppPopUp = boolVal;
	}
	
	public void PurcheseCoins(int TotalNoCoins)
	{
		
	}
	
	void OnGUI()
	{
		// Hover state is refreshed on every GUI event, before drawing, so that Update can tell
		// whether a mouse press started on a button.
		Event e = Event.current;
		if(buttonrect.Contains(e.mousePosition))
		{
			print ("mouse position is on Current Button");
			mbclickTheButtonBuy = true;
		}else
		{
			mbclickTheButtonBuy = false;
		}
		
		if(buttonrect1.Contains(e.mousePosition))
		{
			mbclickCancleanimation = true;
		}else
		{
			mbclickCancleanimation = false;
		}
		
		if(m_bshowInInAppPopUp)
		{
			// A lower depth draws this GUI above scripts that use higher depth values.
			GUI.depth = -15;
			
			TotalCoinsStyle.fontSize =  m_fontSize;
			RequiredCoinsStyle.fontSize = m_fontSize;
			GUI.DrawTexture(ResolutionHelper(InApptransparentBgRect),InApptransparentBg);
			GUI.DrawTexture(ResolutionHelper(InAppBGRect),InAppBg);
			
			GUI.DrawTexture(ResolutionHelper(buyItemRect),BuyItemImage);
			
			GUIStyle gs=new GUIStyle();
			gs.font = yourfont;
			
			
			
			GUI.Label(ResolutionHelper(TotalCoinsRect),m_sTotalCoins,TotalCoinsStyle);
			GUI.Label(ResolutionHelper(RequiredCoinsRect),m_sToolPrice,RequiredCoinsStyle);
			
			// The button rects are rebuilt each pass from tempscale, so the shrink applied in
			// Update is visible while the button is held.
			if(GUI.Button(ResolutionHelper(new Rect(110,365,tempscale.x,tempscale.y)),InappButTex,InAppBuyStyle)){
				
				StartCoroutine(inappbuybutton());
				print ("BuyBtn Is Clicked");
			}
			
			// Cancel hides the popup and, for colors or decorations, rebuilds the screen that the
			// Display method destroyed and gives control back to StevenFace.
			if(GUI.Button(ResolutionHelper(new Rect(220,75,tempscale1.x,tempscale1.y)),InAppCancleBut,InAppCancleStyle)){
				
				
				m_bshowInInAppPopUp = false;
				if(m_bForColor)
				{
					screen = (GameObject) Instantiate(subsreen);
					screen.GetComponent<ScreenManager>().LoadScreen("Colorscreen");
					SteavenFaceGO.GetComponent<StevenFace>().SetColorAndDecorationScriptStateOnPurchese(true,1);
				}
				
				if(m_bForDecoration)
				{
					screen = (GameObject) Instantiate(subsreen);
					screen.GetComponent<ScreenManager>().LoadScreen("decorationbg");
					SteavenFaceGO.GetComponent<StevenFace>().SetColorAndDecorationScriptStateOnPurchese(true,2);
				}
				
				SteavenFaceGO.GetComponent<StevenFace>().SetBoolValueForBuyStarsAndCoins(true);
				SteavenFaceGO.GetComponent<StevenFace>().SetBoolValueForToolActivation();
			}
		}
		
		// After Buy Item
		
		checkCoinsAndBuyTools();
		checkCoinsAndBuyColors();
		// for buying decoration 
		checkCoinsAndBuyDecoration();
		
		
	}
	
	IEnumerator inappbuybutton()
	{
		// Delays the purchase by half a second after the click, during which the popup stays on
		// screen.
		yield return new WaitForSeconds(0.5f);
		m_bshowInInAppPopUp = false;
		m_bbuyItem = true;
	}
	
	private void checkCoinsAndBuyColors()
	{
		if(m_bbuyItem && m_bForColor) 
		{
			int TotalAmount = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");
			
			int ColorPrice=PlayerPrefs.GetInt("COLOR_PRICE");
			
			// The color screen is destroyed before the price check; the success branch creates it
			// again.
			if(GameObject.Find("Colorscreen(Clone)"))
				Destroy(GameObject.Find("Colorscreen(Clone)"));
			
			
			if(GameObject.Find("subscreen manager(Clone)"))
				Destroy(GameObject.Find("subscreen manager(Clone)"));
			
			// With 50 tulips and a price of 30, the balance becomes 20 and the key
			// "TOTAL_COLOR_OPENED" plus the item number is stored as "TRUE".
			if(TotalAmount >= ColorPrice)
			{
				m_bbuyItem = false;
				// Deduct total Coins
				PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS",TotalAmount - ColorPrice);
				
				string toolString = "TOTAL_COLOR_OPENED"+m_iItemNo;
				PlayerPrefs.SetString(toolString,"TRUE");
				
				SteavenFaceGO.GetComponent<StevenFace>().SetBoolValueForBuyStarsAndCoins(false);
				
				screen = (GameObject) Instantiate(subsreen);
				screen.GetComponent<ScreenManager>().LoadScreen("Colorscreen");
				
				SteavenFaceGO.GetComponent<StevenFace>().UnLockSpecificColorAndDecorationItems(m_iItemNo,1);
				
				SteavenFaceGO.GetComponent<StevenFace>().SetColorAndDecorationScriptStateOnPurchese(true,1);
				
			}else{
				// Clearing the color flag here means a later purchase attempt needs a new call to
				// DisplaypopUpForInAppPurcheseColor.
				m_bbuyItem = false;
				m_bForColor = false;
				SteavenFaceGO.GetComponent<StevenFace>().SetGamePlayAssetsAtBuyTime(false);
				// The coin-buy screen is opened with item type 2 written to PlayerPrefs
				// beforehand.
				PlayerPrefs.SetInt("BUY_ITEM_TYPE",2);
				BuyCoinPopupGo = (GameObject) Instantiate(BuyCoinsGO);            
                BuyCoinPopupGo.GetComponent<ScreenManager>().LoadScreen("CoinsBuy");
			}
		}
	}
	
	private void checkCoinsAndBuyDecoration()
	{
		if(m_bbuyItem && m_bForDecoration) 
		{
			int TotalAmount = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");
			
			int DecorationPrice=PlayerPrefs.GetInt("DECORATION_PRICE");
			
			if(GameObject.Find("DecorationScreenManager(Clone)"))
				Destroy(GameObject.Find("DecorationScreenManager(Clone)"));
			
			if(GameObject.Find("decorationbg(Clone)"))
				Destroy(GameObject.Find("decorationbg(Clone)"));
			
			if(GameObject.Find("subscreen manager(Clone)"))
				Destroy(GameObject.Find("subscreen manager(Clone)"));
			
			if(GameObject.Find("Decorationscreen(Clone)"))
				Destroy(GameObject.Find("Decorationscreen(Clone)"));
			
			// The same price check and deduction as for colors; the unlock key here is
			// "TOTAL_DECORATION_OPEN" plus the item number.
			if(TotalAmount >= DecorationPrice)
			{
				m_bbuyItem = false;
				// Deduct total Coins
				PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS",TotalAmount - DecorationPrice);
				
				string toolString = "TOTAL_DECORATION_OPEN"+m_iItemNo;
				PlayerPrefs.SetString(toolString,"TRUE");
				
				SteavenFaceGO.GetComponent<StevenFace>().SetBoolValueForBuyStarsAndCoins(false);
				
				screen = (GameObject) Instantiate(subsreen);
				screen.GetComponent<ScreenManager>().LoadScreen("decorationbg");
				
				SteavenFaceGO.GetComponent<StevenFace>().UnLockSpecificColorAndDecorationItems(m_iItemNo,2);
				SteavenFaceGO.GetComponent<StevenFace>().SetColorAndDecorationScriptStateOnPurchese(true,2);
				
			}else{
				m_bbuyItem = false;
				m_bForDecoration = false;
				SteavenFaceGO.GetComponent<StevenFace>().SetGamePlayAssetsAtBuyTime(false);
				PlayerPrefs.SetInt("BUY_ITEM_TYPE",2);
				BuyCoinPopupGo = (GameObject) Instantiate(BuyCoinsGO);            
                BuyCoinPopupGo.GetComponent<ScreenManager>().LoadScreen("CoinsBuy");
			}
		}
	}
	
	private void checkCoinsAndBuyTools()
	{
		if(m_bbuyItem && m_bForTool) 
		{
			int TotalAmount = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");
			
			string toolPriceString = "TOOL"+m_iItemNo+"PRICE";
			
			int TollPrice=PlayerPrefs.GetInt(toolPriceString);
			// The comparison is inclusive, so a balance equal to the price buys the tool and
			// leaves 0.
			if(TotalAmount >= TollPrice)
			{
				m_bbuyItem = false;
				string toolString = "TOOL"+m_iItemNo;
				PlayerPrefs.SetString(toolString,"TRUE");
				
				// Deduct total Coins
				PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS",TotalAmount - TollPrice);
				
				// Tools above 7 are unlocked in class 2 and the rest in class 1; for example, tool
				// 8 goes to class 2.
				if(m_iItemNo>7){
					
					SteavenFaceGO.GetComponent<StevenFace>().UnLockSpecificToolInSpecificClass(m_iItemNo,2);
				}else{
					SteavenFaceGO.GetComponent<StevenFace>().UnLockSpecificToolInSpecificClass(m_iItemNo,1);
				}
				
				SteavenFaceGO.GetComponent<StevenFace>().SetBoolValueForBuyStarsAndCoins(true);
			}else{
				// Unlike the color and decoration paths, this branch leaves m_bForTool set.
				m_bbuyItem = false;
				SteavenFaceGO.GetComponent<StevenFace>().SetGamePlayAssetsAtBuyTime(false);
				PlayerPrefs.SetInt("BUY_ITEM_TYPE",2);
				BuyCoinPopupGo = (GameObject) Instantiate(BuyCoinsGO);            
                BuyCoinPopupGo.GetComponent<ScreenManager>().LoadScreen("CoinsBuy");
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// A press over the buy button shrinks it to 80 percent, from 100x35 to 80x28.
		if(Input.GetMouseButtonDown(0) && mbclickTheButtonBuy){
			tempscale= tempscale*.8f;
		}
		
		// Any mouse release restores both buttons to their resting size, wherever the pointer is.
		if(Input.GetMouseButtonUp(0)){
			tempscale=originalscale;
		}
		
		if(Input.GetMouseButtonDown(0) && mbclickCancleanimation){
			tempscale1= tempscale1*.8f;
		}
		
		if(Input.GetMouseButtonUp(0)){
			tempscale1=originalscale1;
		}
	}
	
	 /// <summary>
	 /// Converts a rect in 320x480 layout units to the current screen by scaling x and width by
	 /// width/320 and y and height by height/480.
	 /// </summary>
	 Rect ResolutionHelper(Rect rect)
    {
        widthFactor = Screen.width  / 320f;
        heightFactor = Screen.height  / 480f;
       
        return new Rect(rect.x * widthFactor, rect.y * heightFactor, rect.width * widthFactor, rect.height * heightFactor);
        
    }
}

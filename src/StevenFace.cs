using UnityEngine;
using System.Collections;

/// <summary>
/// Round state is kept in parallel arrays of sixteen entries, where index 0 to 15 stands for teeth
/// 1 to 16, next to sixteen separately named tooth textures and rects that the per-tooth methods
/// handle one tooth at a time.
/// </summary>
public class StevenFace : MonoBehaviour
{
    /// <summary>
    /// Start calls setLoadingPageBoolval(false) on this object's LoadingPageScr as its last setup
    /// step, after the face, problems and flags are ready.
    /// </summary>
    public GameObject LoadingPageGO;
    /// <summary>
    /// Effects go through its SoundhadlerScr with a small integer tag. Water, terter, hole and
    /// yellow-tooth sounds pass through the one-second throttle in playSoundForWaterAndTerters;
    /// dert and black-tooth sounds are played directly.
    /// </summary>
    public GameObject Soundhandler;
    /// <summary>
    /// Tooth k is drawn from texture teethk in rect teethRectk with tint teethNoColor[k-1]. The
    /// rects are in 320 by 480 layout units and go through ResolutionHelper before every draw or
    /// hit test.
    /// </summary>
    public Texture2D teeth1;
    /// <summary>
    /// The teethRect fields move during a black-tooth fall and are zeroed when it ends;
    /// m_RTeethRectGlobal holds the values SetTeethFromBlackToWhite copies back.
    /// </summary>
    public Rect teethRect1;
    public Texture2D teeth2;
    public Rect teethRect2;
    public Texture2D teeth3;
    public Rect teethRect3;
    public Texture2D teeth4;
    public Rect teethRect4;
    public Texture2D teeth5;
    public Rect teethRect5;
    public Texture2D teeth6;
    public Rect teethRect6;
    public Texture2D teeth7;
    public Rect teethRect7;
    public Texture2D teeth8;
    public Rect teethRect8;
    public Texture2D teeth9;
    public Rect teethRect9;
    public Texture2D teeth10;
    public Rect teethRect10;
    public Texture2D teeth11;
    public Rect teethRect11;
    public Texture2D teeth12;
    public Rect teethRect12;
    public Texture2D teeth13;
    public Rect teethRect13;
    public Texture2D teeth14;
    public Rect teethRect14;
    public Texture2D teeth15;
    public Rect teethRect15;
    public Texture2D teeth16;
    public Rect teethRect16;

    /// <summary>
    /// Opaque white; Start assigns it to m_teethcolor, and a tooth whose black-tooth fall has ended
    /// gets its tint reset to it.
    /// </summary>
    Color teethWcolor = new Color(1, 1, 1, 1);

    //For Teeth Black Fall
    bool[] m_BlackTeethFall;
    /// <summary>
    /// Resting rects for teeth 1 to 16 at indices 0 to 15. The fall check measures its 35-unit drop
    /// from these y values, and SetTeethFromBlackToWhite restores a tooth from them.
    /// </summary>
    public Rect[] m_RTeethRectGlobal;
    /// <summary>
    /// Zeroed in Start; for teeth 3 and 4 it also receives that tooth's rect, already zeroed, at
    /// the moment the fall ends.
    /// </summary>
    Rect m_RGlobalTeethRect;
    /// <summary>
    /// One-based number of the black tooth whose fall ended most recently. SetTeethFromBlackToWhite
    /// switches on this value to pick the rect to restore and the m_bBlackTeeth entry to clear; the
    /// 0 from Start matches no tooth.
    /// </summary>
    int m_iTeethNo;

    //****************For Text Font Schange******************
    public GUIStyle levelLeftStyle;
    public GUIStyle levelMiddleStyle;
    public GUIStyle levelReightStyle;
    public Rect LevelNoRect;
    public Rect starCountRect;
    public Rect CoinCountRect;
    //****************End For Text Font****************************************   
    //*******Holes
    public Texture2D m_THole1Texture2D;
    /// <summary>
    /// The four hole textures are chosen at random per tooth on each setup, so the same level can
    /// show different hole shapes from one round to the next.
    /// </summary>
    public Texture2D m_THole2Texture2D;
    public Texture2D m_THole3Texture2D;
    public Texture2D m_THole4Texture2D;

    /// <summary>
    /// Six dert textures, again one chosen at random per tooth during setup.
    /// </summary>
    public Texture2D m_TDert1Texture2D;
    public Texture2D m_TDert2Texture2D;
    public Texture2D m_TDert3Texture2D;
    public Texture2D m_TDert4Texture2D;
    public Texture2D m_TDert5Texture2D;
    public Texture2D m_TDert6Texture2D;
    /// <summary>
    /// m_TTerter1Texture2D serves tooth indices 0 to 3 and 8 to 11, m_TTerter2Texture2D the other
    /// eight.
    /// </summary>
    public Texture2D m_TTerter1Texture2D;
    public Texture2D m_TTerter2Texture2D;
    public Texture2D water1;
    /// <summary>
    /// Full-size water rect; waterRect2 grows back toward its size, and Start resets both live
    /// rects from their Reset copies so a rerun starts with the same water.
    /// </summary>
    public Rect waterRect1;
    public Rect waterRect1Reset;
    public Texture2D water2;
    /// <summary>
    /// The water rect actually drawn. Update shrinks or regrows it while a tray tool sits over
    /// waterRectPlace, always keeping its bottom edge and horizontal centre on those of waterRect1.
    /// </summary>
    public Rect waterRect2;
    public Rect waterRect2Reset;
    /// <summary>
    /// Integer copy of waterRect2.y after each water change. Start sets it to 278, and
    /// CheckLevelComplitionState needs it above 275 to declare a win.
    /// </summary>
    int m_waterFillingValue;
    /// <summary>
    /// Hit area tested against the top-left corner of tray.imageRect7, which shrinks the water, and
    /// of tray.imageRect1, which regrows it.
    /// </summary>
    public Rect waterRectPlace;

    public Texture2D eye1;
    public Rect eyeRect1;
    public Texture2D eye2;
    public Rect eyeRect2;

    public Texture2D eyebrow1;
    public Rect eyebrowRect1;
    public Texture2D eyebrow2;
    public Rect eyebrowRect2;

    /// <summary>
    /// Drawn over the face only when the face index m_iindex equals 2.
    /// </summary>
    public Texture2D Opticals;
    public Rect OpticalsRect;

    /// <summary>
    /// Colour the painting tool applies to any tooth it touches; set to white in Start and replaced
    /// by SetTeethColor.
    /// </summary>
    public Color m_teethcolor;
    /// <summary>
    /// The face, eye and eyebrow textures are all read from the Changetexture component on the main
    /// camera at the index it returns, so they follow the selected patient face.
    /// </summary>
    Texture image_Face_ToShow;
    /// <summary>
    /// One rect per face index, read with m_iindex in OnGUI, so it needs an entry for every index
    /// Changetexture can return.
    /// </summary>
    public Rect[] m_RfaceRect;

    Texture image_eye1_ToShow;
    Texture image_eye2_ToShow;
    Texture image_eyebrow1_ToShow;
    Texture image_eyebrow2_ToShow;
    //*****For Empty Place*****
    public Texture2D m_TEmptyTxt;
    /// <summary>
    /// Drawn only in diamond mode; while the point below tray.imageRect3 is inside it, the alpha of
    /// its tint m_cEmptyWhite drops by 0.1 per frame.
    /// </summary>
    public Rect m_REmpty;
    Color m_cEmptyWhite = new Color(1, 1, 1, 1);
    //*****For Game STart*****
    int m_iCurrentGameLevel;
    /// <summary>
    /// Patient number from PlayerPrefs; it is part of the TREATED_BOOL key written on a win and
    /// reset on retry.
    /// </summary>
    int m_iCurrentPatient;
    //****************************************************************************
    //*****For Xml Parser*******   
    public GameObject GpXmlreader;
    /// <summary>
    /// Prefab cloned once per parsed problem by ReceiveDataFromXmlForGamePlay; every clone must
    /// carry a GPStoreXmlData component, since setup and the win check read it.
    /// </summary>
    public GameObject Gpstorexml;
    //****For Problems****   
    Color[] m_CHoles = new Color[16];
    /// <summary>
    /// Per-tooth problem tints. m_CHoles and m_CTerters are filled with black and the yellow colour
    /// by their problem types and then fade by alpha. m_CDerts only receives green or m_cBrownColor
    /// for dert values 2 and 3 and otherwise keeps its previous entry, which starts as Color's
    /// default with all four channels at 0.
    /// </summary>
    Color[] m_CDerts = new Color[16];
    Color[] m_CTerters = new Color[16];
    //*************For Storing Xml parsed Data In Arraylist**************
    ArrayList m_arrxmldata;
    /// <summary>
    /// Diamond textures indexed by m_SetDimondsTag minus 1, so a tag of n needs at least n entries
    /// here.
    /// </summary>
    public Texture[] _Dimonds;
    public Texture diamond;

    /// <summary>
    /// Per tooth, whether a diamond is placed; m_iDimondNo then holds its _Dimonds index. Start
    /// clears both arrays.
    /// </summary>
    bool[] m_bdimondDisp; // for displaying diamonds    
    int[] m_iDimondNo; //for disp
    /// <summary>
    /// True while a tooth still counts as black. It clears only in SetTeethFromBlackToWhite, and
    /// any true entry keeps a type 5 problem open in the win check.
    /// </summary>
    bool[] m_bBlackTeeth;
    /// <summary>
    /// Current tint of each tooth, used for drawing and, for yellow teeth, also as the progress of
    /// whitening.
    /// </summary>
    Color[] teethNoColor = new Color[16];
    /// <summary>
    /// Cleared for a tooth once its whitening passes the threshold in
    /// CheckForYellowTeethApperiance; any true entry keeps a type 3 problem open.
    /// </summary>
    bool[] m_bYellowTeeth;
    /// <summary>
    /// Starting tint of yellow teeth and of every terter; its alpha of 0.7 is where the terter fade
    /// begins.
    /// </summary>
    Color m_cYellowColor = new Color(1, 0.5f, 0.05f, 0.7f);
    Color m_cBlackColor = new Color(0, 0, 0, 1);
    Color m_cGreenColor = new Color(0, 1, 0, 1);
    Color m_cBrownColor = new Color(1, 1, 0, 1);

    /// <summary>
    /// Rebuilt on each setup with one random texture per tooth; drawn only where m_bHolesOnTeeth is
    /// true.
    /// </summary>
    Texture2D[] m_T2DHoles;
    /// <summary>
    /// Hole rects in layout units; the hole check tests the top-centre point of tray.imageRect5
    /// against them after scaling.
    /// </summary>
    public Rect[] m_RHoles;

    Texture2D[] m_T2DDerts; // 2D dert
    /// <summary>
    /// Live dert rects that move during a fall. Start copies m_RDertsGlobal into them, so both
    /// inspector arrays need sixteen entries.
    /// </summary>
    public Rect[] m_RDerts;
    public Rect[] m_RDertsGlobal;
    /// <summary>
    /// The rect a dert had when the tray tool last touched it; the fall ends once the live rect is
    /// more than 200 units below this y.
    /// </summary>
    Rect[] m_RDertFallVal;

    Texture2D[] m_T2dTerter; // terter creation
    /// <summary>
    /// Terter rects, tested against the point 20 units below the top-left of tray.imageRect3.
    /// </summary>
    public Rect[] m_RTerter;
    // For Bool
    bool[] m_bHolesOnTeeth; // for holes
    /// <summary>
    /// A dert is drawn and can be touched while this is true; it clears only after the dert has
    /// finished falling.
    /// </summary>
    bool[] m_bDertsOnteeth; // for Derts
    /// <summary>
    /// True while a dert is falling; set on touch and cleared when the 200-unit drop is complete.
    /// </summary>
    bool[] m_bdertsFall;
    /// <summary>
    /// Whether a dert still waits for its first touch. It clears on that touch, so for the win
    /// check a dert counts as done once its fall has started.
    /// </summary>
    bool[] m_bdertsTouchState;
    /// <summary>
    /// Cleared when a terter's alpha reaches 0.3; any true entry keeps a type 2 problem open.
    /// </summary>
    bool[] m_bTerterOnTeeth; //for Terters  
    //********Tools*****
    public Tray tray;
    /// <summary>
    /// Tray and tools expose the rects whose positions drive every problem check, tray.imageRect1
    /// to imageRect7 and tools.toolRect2 and toolRect3. Those rects are used as they are, while the
    /// tooth and problem rects they are compared with are scaled by ResolutionHelper.
    /// </summary>
    public Tools tools;
    //******For Stars And Coins And famous Texts*******
    public Texture StarTexture;
    public Texture CoinTexture;
    public Texture BordTexture;
    public Rect BordRect;
    Texture LeftPlus;
    public Rect LeftPlusRect;
    public GUIStyle LeftPlusStyle;
    Texture RightPlus;
    public GUIStyle RightPlusStyle;
    Texture OrderComplete;
    public GUIStyle orderCompleteStyle;
    public Texture OrderCompleteBase;
    public Rect OrderCompleteBaseRect;
    //******For Stars And Coins Count Text*************
    int m_iDisplayTotalStars;
    /// <summary>
    /// Coin count shown in the top bar. Update steps it toward m_iDisplayLocalCoins after
    /// Coinaddinganimation sets that target, and purchase and unlock callbacks re-read it from
    /// PlayerPrefs.
    /// </summary>
    int m_iDisplayTotalCoins;
    int m_iDisplayLocalCoins;
    int m_iDispalyLocalStars;   //For Counting Before Increment
    /// <summary>
    /// Frame counter that lets the shown counters step only on every third Update.
    /// </summary>
    int m_iSetstarCoinCount = 0;
    /// <summary>
    /// Read from TOTALSTARS and TOTALCOINS; added to the stored totals when done is pressed and
    /// subtracted again by SetGameCompliteBoolValueOnRetry after a win.
    /// </summary>
    int m_iLevelWiseStars = 0;
    /// <summary>
    /// Star target of the current level from the key LEVEL&lt;n&gt;STARCOUNT, shown after the slash
    /// in the top bar.
    /// </summary>
    int m_iStarsforLevelClear = 0;
    int m_iLevelWiseCoins = 0;
    /// <summary>
    /// Turns the counter easing in Update on; Update turns it off once both shown totals have
    /// reached their targets.
    /// </summary>
    bool m_bstarsAndCoinsState = false;
    /// <summary>
    /// Face index: CURRENTFACE minus one at first, then whatever Changetexture.returnIndex gives
    /// back.
    /// </summary>
    int m_iindex;
    //*************For Setting Gameplay Problems*******************
    public int m_SetColorTag = 0;
    public bool m_bforcolor = false;
    /// <summary>
    /// Zero means the painting tool recolours teeth. Any other value switches SetDecorationOnTeeth
    /// and changeteethdecoration into diamond mode and selects _Dimonds[value - 1].
    /// </summary>
    public int m_SetDimondsTag = 0;
    /// <summary>
    /// OnGUI draws the face and everything on it only while this is true. It goes false when a
    /// black tooth finishes falling and true again in SetTeethFromBlackToWhite.
    /// </summary>
    public bool m_DrawTeethAndEye = false;
    //****For Level Complite*******
    public GameObject flevel1;
    /// <summary>
    /// Level1 component of flevel1, fetched in Start; most state changes in this class also switch
    /// its buttons through SetBoolValueForButtons.
    /// </summary>
    Level1 llevel1Scr;
    /// <summary>
    /// Sub-screen created when a black tooth finishes falling. While it exists Update holds
    /// llevel1Scr.m_bBtnState false; a destroyed Unity object tests false, so destroying it lets
    /// the flag go back to true.
    /// </summary>
    GameObject screen;
    /// <summary>
    /// Current and resting sizes of the purchase button (tempscale) and done button (tempscale1).
    /// Update shrinks a current size to 80 percent on a press over its button and restores the
    /// resting size on release, for example 30 by 30 becomes 24 by 24.
    /// </summary>
    Vector2 tempscale;
    Vector2 originalscale;
    Vector2 tempscale1;
    Vector2 originalscale1;
    Vector2 tempscale2;
    Vector2 originalscale2;
    /// <summary>
    /// Screen-space hit rects that OnGUI tests the mouse against to set the press flags Update
    /// reads; Start computes them once from the resting sizes.
    /// </summary>
    Rect buttonrect;
    Rect buttonrect1;
    Rect buttonrect2;
    bool mbclickTheButton = false;
    bool mbclickdoneanimation = false;
    bool mbclickorderbuttonbase = false;
    /// <summary>
    /// Set once every parsed problem is cleared with enough water. It stops further win checks and
    /// water changes, shows the done button and keeps the Level1 buttons off in the purchase
    /// callbacks.
    /// </summary>
    bool m_bGameWinState = false;
    /// <summary>
    /// True when the win also raised CURRENTGAMELEVELNO; Donebutton uses it to choose the
    /// transition and the stored GAME_WIN_STATE.
    /// </summary>
    bool m_bGameLavelUpState = false;
    public GameObject LevelCompletePopUpGO;
    GameObject PopUpScreenGO;
    /// <summary>
    /// Gates the gameplay part of Update and all drawing in OnGUI; false until Start has finished
    /// and again once a scene transition begins.
    /// </summary>
    bool m_bForGameStart = false;

    //****For Buyings****
    public GameObject CoinsAndStarsOnLCPUpGO;
    public GameObject BuyCoinsGO;
    GameObject BuyCoinPopupGo;
    /// <summary>
    /// Must be true for the purchase button to act. Start sets it one second after setup, a
    /// black-tooth touch clears it, and the purchase callbacks set it again.
    /// </summary>
    bool m_bBuyStarAndCoins;
    public GameObject WifiConnection;
    GameObject WifiConnectionPopupGo;
    /// <summary>
    /// Static, so its value is shared by every instance; Start clears it and the first done click
    /// sets it.
    /// </summary>
    public static bool Plusbuttonclick;

    //****For Dertsry****
    public GameObject colorGO;
    public GameObject DecorationGO;
    //****For Changed Girl
    public GameObject psubscreenManager;

    //****For Sounds
    bool m_bForSound;

    //****For Deliver Animation****
    bool m_bForOrderCompleteClock;
    /// <summary>
    /// Font size of the top bar labels, screen height over 35 truncated; for example 960 pixels
    /// gives 27.
    /// </summary>
    int m_fontSize;
    /// <summary>
    /// Lets the done button act once per Start; the first click clears it.
    /// </summary>
    bool mbDonebtn;

    float ScreenWidth;
    float ScreenHeight;
    float ScreenWidth_R;
    float ScreenHeight_R;

    //for texture
    private Texture2D PlusRightTex;

    //for event
    private Vector2 coinmousePosition;
    private Vector2 plusmousePosition;

    //for done button
    private Texture2D OrderCompletetxt;

    //for particals
    public GameObject particleeffect;

    //for order coin add
    public GameObject ordercoinadd;

    //for getting coin animation
    public static bool mbplusbutton;

    //time
    int dispalySeconds;
    int dispalyminutes;
    string Timetext;

    /// <summary>
    /// Rewritten on every ResolutionHelper call from the current screen size over 320 by 480.
    /// </summary>
    float widthFactor;
    float heightFactor;

    /// <summary>
    /// Also reached again through resetAllThingsofGame, so every step here has to leave a clean
    /// round whether it runs for the first or a later time.
    /// </summary>
    void Start()
    {
        // The static button flags are reset here as well, because static fields keep their values
        // outside this object and across reruns.
        Plusbuttonclick = false;
        mbplusbutton = true;
        mbDonebtn = true;
        // For Scale Increment
        tempscale.x = 30;
        tempscale.y = 30;
        originalscale = tempscale;

        // The purchase button starts at 30 by 30 layout units; its hit rect is scaled once here,
        // so it keeps the screen size seen at this moment.
        buttonrect = ResolutionHelper(new Rect(288f, -2f, tempscale.x, tempscale.y));

        //for order compleate button
        tempscale1.x = 39.8f;
        tempscale1.y = 37.7f;
        originalscale1 = tempscale1;
        // Same for the done button at 39.8 by 37.7 layout units.
        buttonrect1 = ResolutionHelper(new Rect(274.9f, 263.3f, tempscale1.x, tempscale1.y));
        print("StevenFace 1");


        //For Game Start

        m_bForGameStart = false;

        //End For Game Start

        //For Sounds

        m_bForSound = true;

        // For Order Clock

        m_bForOrderCompleteClock = true;

        // Win, level-up and counter state start cleared, so a rerun after resetAllThingsofGame
        // begins a fresh round.
        m_bGameWinState = false;
        m_bGameLavelUpState = false;
        m_bstarsAndCoinsState = false;
        m_iSetstarCoinCount = 0;

        m_fontSize = (int)(Screen.height / 35f);

        // 278 is above the 275 the win check needs, so the water condition already holds until a
        // water tool moves waterRect2.
        m_waterFillingValue = 278;
        waterRect1 = waterRect1Reset;
        waterRect2 = waterRect2Reset;

        // PlayerPrefs.GetInt returns 0 for a key that was never written, so an unset level or
        // patient reads as 0.
        m_iCurrentGameLevel = PlayerPrefs.GetInt("CURRENTGAMELEVELNO");
        m_iCurrentPatient = PlayerPrefs.GetInt("CURRENTGAMEPATIENTNO");
        // CURRENTFACE is stored one-based; subtracting one gives a zero-based index, for example 3
        // becomes 2.
        m_iindex = PlayerPrefs.GetInt("CURRENTFACE");
        m_iindex -= 1;
        m_iDisplayTotalStars = PlayerPrefs.GetInt("TOTAL_COLLECTED_STARS");

        m_iDisplayTotalCoins = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");

        // Star target for this level; CheckLevelComplitionState reads the same key again when
        // deciding on a level-up.
        m_iStarsforLevelClear = PlayerPrefs.GetInt("LEVEL" + m_iCurrentGameLevel.ToString() + "STARCOUNT");
        m_iLevelWiseStars = PlayerPrefs.GetInt("TOTALSTARS");
        m_iLevelWiseCoins = PlayerPrefs.GetInt("TOTALCOINS");

        // flevel1 must carry a Level1 component; every later call that touches the Level1 buttons
        // goes through this reference.
        llevel1Scr = flevel1.GetComponent<Level1>();
        llevel1Scr.SetBoolValueForButtons(true); // For Starting The Levels

        //***For Xml Parser Reading***       
        if (m_arrxmldata != null)
        {
            // On a rerun the list already exists and only needs emptying; resetAllThingsofGame has
            // already destroyed the problem objects it held.
            m_arrxmldata.Clear();
        }
        else
        {
            m_arrxmldata = new ArrayList();
        }

        // Parses the level and patient; the problem setup below reads the records that
        // ReceiveDataFromXmlForGamePlay has appended to m_arrxmldata.
        GpXmlreader.GetComponent<GPwritingXmlReader>().parseleveldata(m_iCurrentGameLevel, m_iCurrentPatient); // ***Calling For Xml Parsing In Plugin GPwritinXmlReaderClass***

        //***End Xml Parser***


        //For Teeth Black Fall        
        m_bdimondDisp = new bool[16];
        // All per-tooth arrays are allocated again with sixteen entries, which also returns every
        // entry to false or zero on a rerun.
        m_iDimondNo = new int[16];
        m_bBlackTeeth = new bool[16];
        m_bYellowTeeth = new bool[16];

        //Holes        
        m_bHolesOnTeeth = new bool[16];


        // Derts
        m_bDertsOnteeth = new bool[16];
        m_bdertsFall = new bool[16];
        m_BlackTeethFall = new bool[16];
        // Balck Teeth Fall
        for (int i = 0; i < 16; i++)
        {
            m_BlackTeethFall[i] = false;
        }

        //For Teeth Fall
        for (int i = 0; i < 16; i++)
        {
            m_bdertsFall[i] = false;
        }
        m_bdertsTouchState = new bool[16];
        for (int i = 0; i < 16; i++)
        {
            m_bdertsTouchState[i] = false;
        }
        // Torters
        m_bTerterOnTeeth = new bool[16];

        // Copies the resting dert rects into the live ones, undoing any fall from an earlier
        // round; m_RDerts must already be a sixteen-entry array from the inspector.
        for (int j = 0; j < 16; j++)
        {
            m_RDerts[j] = m_RDertsGlobal[j];
        }
        m_RDertFallVal = new Rect[16];
        for (int i = 0; i < 16; i++)
        {
            m_RDertFallVal[i] = new Rect(0, 0, 0, 0);
        }
        m_RGlobalTeethRect = new Rect(0, 0, 0, 0);
        m_iTeethNo = 0;
        // For Diamonds
        for (int i = 0; i < 16; i++)
        {
            m_iDimondNo[i] = 0;
        }
        for (int i = 0; i < 16; i++)
        {
            m_bdimondDisp[i] = false;
        }
        // Diamond mode off, so the painting tool starts out recolouring teeth.
        m_SetDimondsTag = 0;
        //For Colors
        m_bforcolor = true;
        // The painting colour must be set before the problem setup that follows, which copies it
        // into every tooth tint; that setup reads element 0 of m_arrxmldata, so with an empty list
        // it throws ArgumentOutOfRangeException.
        m_teethcolor = teethWcolor;



        //**For Setting Problems Related To Level***
        setAllTheProblemValueAccordingToLevelParsed();
        //**End For Setting Problems Related To Level***
        //**For Setting Face According To Selection
        Camera.main.GetComponent<Changetexture>().SetPatientIndexNo(m_iindex);

        // Changetexture may return a different index from the one just passed in, and every face
        // texture lookup below uses the returned one.
        m_iindex = Camera.main.GetComponent<Changetexture>().returnIndex();
        image_Face_ToShow = Camera.main.GetComponent<Changetexture>().selected_PatientTexture[m_iindex];

        image_eye1_ToShow = Camera.main.GetComponent<Changetexture>().image_Righteye[m_iindex];
        image_eye2_ToShow = Camera.main.GetComponent<Changetexture>().image_Lefteye[m_iindex];
        image_eyebrow1_ToShow = Camera.main.GetComponent<Changetexture>().image_Righteyebrow[m_iindex];
        image_eyebrow2_ToShow = Camera.main.GetComponent<Changetexture>().image_Lefteyebrow[m_iindex];

        //**End For Setting Face According To Selection

        m_DrawTeethAndEye = true;
        // Drawing and gameplay start only once everything above is set.
        m_bForGameStart = true;

        // Hides the loading page now that the round can be drawn.
        LoadingPageGO.GetComponent<LoadingPageScr>().setLoadingPageBoolval(false);
        // m_bBuyStarAndCoins becomes true one second later, so the purchase button does nothing
        // right after a start or restart.
        StartCoroutine(setDelayForCoinPurcheseOnRestart());
    }

    /// <summary>
    /// Tears down the current round and runs Start again on the same object: the stored problem
    /// objects are destroyed, play is re-enabled, and all state is rebuilt from PlayerPrefs and a
    /// fresh parse.
    /// </summary>
    public void resetAllThingsofGame()
    {
        // Old Problems Destroy
        if (m_arrxmldata != null)
        {
            // The iterator i--, i++ leaves i at 0, so each pass takes the current first element,
            // removes it and destroys it, until Remove has shortened the list to zero.
            for (int i = 0; i < m_arrxmldata.Count; i--, i++)
            {
                GameObject problemGO = (GameObject)m_arrxmldata[i];
                m_arrxmldata.Remove(problemGO);
                Destroy(problemGO);
            }
            m_arrxmldata.Clear();
        }
        // Re-enables the tray, this component and the Level1 buttons that a finished round or a
        // purchase popup may have switched off, before Start rebuilds the round.
        enableAllTheGamePlayAfterLevelComplitation();
        Start();
    }

    /// <summary>
    /// Turns the parsed problem records into per-tooth flags, tints and textures. Each record has a
    /// problem type and sixteen tooth values read with GetTeethNoValue(1) to GetTeethNoValue(16)
    /// for indices 0 to 15, and a value above zero marks that tooth. A later record of the same
    /// type overwrites the flags set by an earlier one.
    /// </summary>
    void setAllTheProblemValueAccordingToLevelParsed()
    {
        // Every tooth starts with the painting colour; yellow and black problems below then
        // override their own teeth.
        for (int i = 0; i < 16; i++)
        {
            teethNoColor[i] = m_teethcolor;
        }
        //For Tools
        GameObject firstProblemGO = (GameObject)m_arrxmldata[0];
        // The first record alone decides which tool set the tray and tools offer.
        GPStoreXmlData firstProblemData = firstProblemGO.GetComponent<GPStoreXmlData>();

        int deviceValue = 0;

        int toolcounter = 1;

        // Counts unlocked tools on top of a base of 1. With all nine keys TOOL1 to TOOL9 equal to
        // TRUE the counter reaches 10 and device value 7 is used; with eight unlocked it reaches 9
        // and the first record's device value is used instead.
        for (int i = 1; i <= 9; i++)
        {
            if (PlayerPrefs.GetString("TOOL" + i) == "TRUE")
            {
                toolcounter = toolcounter + 1;
            }
        }

        // Both the tray and the tools receive the same device value.
        if (toolcounter == 10)
        {
            deviceValue = 7;
        }
        else
        {
            deviceValue = firstProblemData.GetDeviceNoValue();
        }
        tray.DisplayTools(deviceValue);
        tools.DisplayTools(deviceValue);



        for (int i = 0; i < m_arrxmldata.Count; i++)
        {
            if (m_arrxmldata.Count >= i + 1)
            {
                GameObject problemGO = (GameObject)m_arrxmldata[i];
                GPStoreXmlData problemData = problemGO.GetComponent<GPStoreXmlData>();
                // Types handled below are 1 dert, 2 terter, 3 yellow tooth, 4 hole and 5 black
                // tooth; any other value leaves every flag as it is.
                int problemTypeVlaue = problemData.GetProblemTypeValue();

                if (problemTypeVlaue == 1) // for Dert
                {
                    for (int j = 0; j < 16; j++)
                    {
                        // The touch state mirrors the presence flag, so the win check waits until
                        // every marked dert has been touched.
                        int iDertNoVal = problemData.GetTeethNoValue(j + 1);
                        if (iDertNoVal > 0)
                        {
                            m_bDertsOnteeth[j] = true;
                            m_bdertsTouchState[j] = true;
                        }
                        else
                        {
                            m_bDertsOnteeth[j] = false;
                            m_bdertsTouchState[j] = false;
                        }
                    }

                    for (int k = 0; k < 16; k++)
                    {
                        // The same tooth value doubles as the dert colour code: 2 gives green and
                        // 3 gives m_cBrownColor, while for example a value of 1 marks a dert
                        // without changing its stored tint.
                        int iDertColorVal = problemData.GetTeethNoValue(k + 1);
                        if (iDertColorVal == 2)
                            m_CDerts[k] = m_cGreenColor;
                        else if (iDertColorVal == 3)
                            m_CDerts[k] = m_cBrownColor;
                        else { }
                    }
                }
                else if (problemTypeVlaue == 2) // for Terter
                {
                    for (int k = 0; k < 16; k++)
                    {
                        int iTerterVal = problemData.GetTeethNoValue(k + 1);
                        if (iTerterVal > 0)
                        {
                            m_bTerterOnTeeth[k] = true;
                        }
                        else
                        {
                            m_bTerterOnTeeth[k] = false;
                        }

                    }

                    // Every terter starts at the yellow tint with alpha 0.7, the starting point of
                    // its fade.
                    for (int k = 0; k < 16; k++)
                    {
                        m_CTerters[k] = m_cYellowColor;
                    }
                }
                else if (problemTypeVlaue == 3) // for yellow tooth
                {
                    for (int k = 0; k < 16; k++)
                    {
                        int iyellowTeethVal = problemData.GetTeethNoValue(k + 1);
                        if (iyellowTeethVal > 0)
                        {
                            // Tints the tooth itself; CheckForYellowTeethApperiance whitens it
                            // from this starting value.
                            teethNoColor[k] = m_cYellowColor;

                            m_bYellowTeeth[k] = true;
                        }
                        else
                        {
                            m_bYellowTeeth[k] = false;
                        }
                    }
                }
                else if (problemTypeVlaue == 4) // for Holes
                {
                    for (int k = 0; k < 16; k++)
                    {
                        int iHoleNoVal = problemData.GetTeethNoValue(k + 1);
                        if (iHoleNoVal > 0)
                        {
                            m_bHolesOnTeeth[k] = true;
                        }
                        else
                        {
                            m_bHolesOnTeeth[k] = false;
                        }
                    }
                    // Holes start opaque black, so their alpha fade starts from 1.
                    for (int k = 0; k < 16; k++)
                    {
                        m_CHoles[k] = m_cBlackColor;
                    }
                }
                else if (problemTypeVlaue == 5) // for Black Teeth
                {
                    for (int k = 0; k < 16; k++)
                    {
                        int iBlackTeethVal = problemData.GetTeethNoValue(k + 1);
                        if (iBlackTeethVal > 0)
                        {
                            // A black tooth keeps this tint until its fall ends and it is reset to
                            // white.
                            teethNoColor[k] = m_cBlackColor;
                            m_bBlackTeeth[k] = true;
                        }
                        else
                        {
                            m_bBlackTeeth[k] = false;
                        }
                    }
                }
            }
        }


        // ***Random SetProblems***
        //For Holes
        m_T2DHoles = new Texture2D[16];
        // Random.Range with integer bounds excludes the upper one, so the values are 1 to 4 and
        // every tooth gets one of the four hole textures.
        for (int j = 0; j < 16; j++)
        {
            int random = UnityEngine.Random.Range(1, 5);
            switch (random)
            {
                case 1:
                    m_T2DHoles[j] = m_THole1Texture2D;
                    break;
                case 2:
                    m_T2DHoles[j] = m_THole2Texture2D;
                    break;
                case 3:
                    m_T2DHoles[j] = m_THole3Texture2D;
                    break;
                case 4:
                    m_T2DHoles[j] = m_THole4Texture2D;
                    break;
                default:
                    break;
            }
        }

        //For Derts
        m_T2DDerts = new Texture2D[16];
        for (int k = 0; k < 16; k++)
        {
            // Same pattern with values 1 to 6 for the six dert textures.
            int random = UnityEngine.Random.Range(1, 7);
            switch (random)
            {
                case 1:
                    m_T2DDerts[k] = m_TDert1Texture2D;
                    break;
                case 2:
                    m_T2DDerts[k] = m_TDert2Texture2D;
                    break;
                case 3:
                    m_T2DDerts[k] = m_TDert3Texture2D;
                    break;
                case 4:
                    m_T2DDerts[k] = m_TDert4Texture2D;
                    break;
                case 5:
                    m_T2DDerts[k] = m_TDert5Texture2D;
                    break;
                case 6:
                    m_T2DDerts[k] = m_TDert6Texture2D;
                    break;
                default:
                    break;
            }
        }


        m_T2dTerter = new Texture2D[16];
        for (int k = 0; k < 16; k++)
        {
            // Tooth indices 0 to 3 and 8 to 11 get the first terter texture and the remaining
            // eight the second.
            if (k == 0 || k == 1 || k == 2 || k == 3 || k == 8 || k == 9 || k == 10 || k == 11)
            {
                m_T2dTerter[k] = m_TTerter1Texture2D;
            }
            else
            {
                m_T2dTerter[k] = m_TTerter2Texture2D;
            }
        }


    }
    //*****For Tool Unlocking*****
    public void UnLockSpecificToolInSpecificClass(int lToolNo, int classno)
    {
        // Re-reads the coin total, which the unlock purchase has already changed, so the top bar
        // shows it at once; classno 1 unlocks the tool in the tray and any other value in the
        // tools.
        m_iDisplayTotalCoins = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");

        if (classno == 1)
        {
            tray.UnLockSpecificToolInTray(lToolNo);
        }
        else
        {
            tools.UnLockSpecificToolInTools(lToolNo);
        }
    }

    /// <summary>
    /// Disables the script of an open sub-screen found by its clone name: itemType 1 the
    /// ColorScript on the colour screen, any other value the Scroll on the decoration screen.
    /// GameObject.Find returns null when no such object exists, and the GetComponent call then
    /// throws.
    /// </summary>
    public void SetColorAndDecorationSubScreenState(int itemType)
    {
        if (itemType == 1)
        {
            GameObject.Find("Colorscreen(Clone)").GetComponent<ColorScript>().enabled = false;
        }
        else
        {
            GameObject.Find("decorationbg(Clone)").GetComponent<Scroll>().enabled = false;
        }
    }

    /// <summary>
    /// After an item unlock, re-reads the coin total and asks the colour script (itemType 1) or the
    /// decoration script (any other value) to unlock its button.
    /// </summary>
    public void UnLockSpecificColorAndDecorationItems(int itemNo, int itemType)
    {
        m_iDisplayTotalCoins = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");

        if (itemType == 1)
        {
            colorGO.GetComponent<ColorScript>().UnlockThecolorButton();
        }
        else
        {
            DecorationGO.GetComponent<Scroll>().UnlockTheDecorationButton();
        }
    }


    /// <summary>
    /// Reopens the colour screen for tagNo 1 or the decoration screen for tagNo 2 by cloning the
    /// scene object named subscreen manager and loading the screen on the clone, and shows the
    /// Level1 chair; with bval false or any other tag it does nothing.
    /// </summary>
    public void SetColorAndDecorationScriptStateOnPurchese(bool bval, int tagNo)
    {
        if (tagNo == 1 && bval)
        {
            GameObject subscreenManagerGO = (GameObject)Instantiate(GameObject.Find("subscreen manager"));
            subscreenManagerGO.GetComponent<ScreenManager>().LoadScreen("Colorscreen");
            llevel1Scr.ChairGo.SetActive(true);

        }
        else if (tagNo == 2 && bval)
        {
            GameObject subscreenManagerGO = (GameObject)Instantiate(GameObject.Find("subscreen manager"));
            subscreenManagerGO.GetComponent<ScreenManager>().LoadScreen("decorationbg");
            llevel1Scr.ChairGo.SetActive(true);

        }
    }
    //For Coin Text appearence on resume after purcheses
    IEnumerator setDelayForCoinPurcheseOnRestart()
    {
        // One second of scaled time before the purchase button is allowed to act.
        yield return new WaitForSeconds(1);
        SetBoolValueForBuyStarsAndCoinsAtRestart(true);
    }

    /// <summary>
    /// Sets the purchase gate without touching the Level1 buttons, unlike
    /// SetBoolValueForBuyStarsAndCoins below.
    /// </summary>
    public void SetBoolValueForBuyStarsAndCoinsAtRestart(bool bval)
    {
        m_bBuyStarAndCoins = bval;
    }


    //****For Activation of Xbuttons Same As Buy
    public void SetBoolValueForBuyStarsAndCoins(bool boolval)
    {
        // While the round is won the Level1 buttons stay off whatever value is passed.
        m_bBuyStarAndCoins = boolval;
        if (m_bGameWinState)
            llevel1Scr.SetBoolValueForButtons(false);
        else
            llevel1Scr.SetBoolValueForButtons(boolval);
    }

    /// <summary>
    /// Lets tray and tool touches work again after a purchase and re-activates the Level1 forward
    /// and backward buttons with argument 2 after a win or 0 before it.
    /// </summary>
    public void SetBoolValueForToolActivation()
    {
        tray.setToolTouchAtPurchesingTime(true);
        tools.setToolTouchAtPurchesingTime(true);
        if (m_bGameWinState)
            llevel1Scr.ActivateForWardAndBackWardButtons(2);
        else
            llevel1Scr.ActivateForWardAndBackWardButtons(0);
    }

    /// <summary>
    /// Runs after a coin or star purchase: re-opens the purchase button and the tools, restores the
    /// Level1 buttons unless the round is won, and re-reads both totals.
    /// </summary>
    public void AddTheCoinsAndStarsAfterBuying(int itemType)
    {
        m_bBuyStarAndCoins = true;

        SetBoolValueForToolActivation();

        if (m_bGameWinState)
            llevel1Scr.SetBoolValueForButtons(false);
        else
            llevel1Scr.SetBoolValueForButtons(true);

        // Both totals come straight from PlayerPrefs, so the top bar jumps to the bought amount
        // instead of easing toward it.
        m_iDisplayTotalCoins = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");
        m_iDisplayTotalStars = PlayerPrefs.GetInt("TOTAL_COLLECTED_STARS");


    }

    /// <summary>
    /// Restores the tooth whose black-tooth fall ended last, picked by m_iTeethNo, to its resting
    /// rect and clears its black flag so a type 5 problem can be completed; it also turns face
    /// drawing and the purchase button back on.
    /// </summary>
    public void SetTeethFromBlackToWhite(int TeethNo)
    {
        m_DrawTeethAndEye = true;
        SetBoolValueForBuyStarsAndCoins(true);
        // m_iTeethNo is set by CheckForBlackTeethApperiance; with the 0 from Start no case matches
        // and only the flags around the switch change.
        switch (m_iTeethNo)
        {
            case 1:
                teethRect1 = m_RTeethRectGlobal[0];
                m_bBlackTeeth[0] = false;
                break;
            case 2:
                teethRect2 = m_RTeethRectGlobal[1];
                m_bBlackTeeth[1] = false;
                break;
            case 3:
                teethRect3 = m_RTeethRectGlobal[2];
                m_bBlackTeeth[2] = false;
                break;
            case 4:
                teethRect4 = m_RTeethRectGlobal[3];
                m_bBlackTeeth[3] = false;
                break;
            case 5:
                teethRect5 = m_RTeethRectGlobal[4];
                m_bBlackTeeth[4] = false;
                break;
            case 6:
                teethRect6 = m_RTeethRectGlobal[5];
                m_bBlackTeeth[5] = false;
                break;
            case 7:
                teethRect7 = m_RTeethRectGlobal[6];
                m_bBlackTeeth[6] = false;
                break;
            case 8:
                teethRect8 = m_RTeethRectGlobal[7];
                m_bBlackTeeth[7] = false;
                break;
            case 9:
                teethRect9 = m_RTeethRectGlobal[8];
                m_bBlackTeeth[8] = false;
                break;
            case 10:
                teethRect10 = m_RTeethRectGlobal[9];
                m_bBlackTeeth[9] = false;
                break;
            case 11:
                teethRect11 = m_RTeethRectGlobal[10];
                m_bBlackTeeth[10] = false;
                break;
            case 12:
                teethRect12 = m_RTeethRectGlobal[11];
                m_bBlackTeeth[11] = false;
                break;
            case 13:
                teethRect13 = m_RTeethRectGlobal[12];
                m_bBlackTeeth[12] = false;
                break;
            case 14:
                teethRect14 = m_RTeethRectGlobal[13];
                m_bBlackTeeth[13] = false;
                break;
            case 15:
                teethRect15 = m_RTeethRectGlobal[14];
                m_bBlackTeeth[14] = false;
                break;
            case 16:
                teethRect16 = m_RTeethRectGlobal[15];
                m_bBlackTeeth[15] = false;
                break;
        }
        // Re-enables the Level1 buttons directly; Update then keeps setting this flag from whether
        // the sub-screen object still exists.
        llevel1Scr.m_bBtnState = true;
    }

    /// <summary>
    /// Stores the colour the painting tool applies from the next Update on; teeth already painted
    /// keep their tint until touched again.
    /// </summary>
    public void SetTeethColor(Color colorval, int ColorTag)
    {
        m_SetColorTag = ColorTag;

        m_teethcolor = colorval;

        tools.setboothTheToolposition();
    }
    /// <summary>
    /// Any non-zero value switches SetDecorationOnTeeth and changeteethdecoration into diamond
    /// mode, and 0 switches back to colour painting.
    /// </summary>
    public void SetDimondOnTeeth(int dimondNo)
    {
        m_SetDimondsTag = dimondNo;
        tools.setboothTheToolposition();
    }

    // For Update Related Setting
    void Update()
    {
        // Press feedback: the flags were set by OnGUI in the previous frame, since Unity calls
        // Update before OnGUI. A press over a button scales its size by 0.8, and any release
        // restores the resting size.
        if (Input.GetMouseButtonDown(0))
        {
            if (mbclickTheButton)
            {
                tempscale = tempscale * 0.8f;
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            tempscale = originalscale;
        }

        if (Input.GetMouseButtonDown(0))
        {
            if (mbclickdoneanimation)
            {
                tempscale1 = tempscale1 * 0.8f;
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            tempscale1 = originalscale1;
        }

        if (Input.GetMouseButtonDown(0))
        {
            if (mbclickorderbuttonbase)
            {
                tempscale2 = tempscale2 * 0.8f;
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            tempscale2 = originalscale2;
        }


        // Everything after this needs Start to have finished; before that, and after a transition
        // starts, only the press feedback runs.
        if (!m_bForGameStart)
            return;

        // Unity's implicit bool test on the sub-screen reference also reads false once that object
        // has been destroyed.
        if (screen)
        {
            llevel1Scr.m_bBtnState = false;
        }
        else
        {
            llevel1Scr.m_bBtnState = true;
        }

        // Painting, yellow whitening, holes, terters and derts each read the current tool rects in
        // this order; black teeth, decoration and the win check follow after the counter step
        // below.
        CheckTeethRectAndTeethNumberForSetTeethColorFromOnUpdate();

        CheckForYellowTeethApperiance();

        CheckForHolesApperedOnTeeths();

        CheckForTerterApperOnTeeth();

        CheckForDertApperOnTeeth();



        // Water changes only until the round is won.
        if (!m_bGameWinState)
        {
            // Water Filling
            if (ResolutionHelper(waterRectPlace).Contains(new Vector2(tray.imageRect7.x, tray.imageRect7.y)))
            {
                // While the top-left corner of tray.imageRect7 is in the area, height shrinks
                // toward 0 at 40 and width at 200 layout units per second.
                waterRect2.height = Mathf.MoveTowards(waterRect2.height, 0f, 40f * Time.deltaTime);
                waterRect2.width = Mathf.MoveTowards(waterRect2.width, 0f, 200f * Time.deltaTime);
                // Keeps the bottom edge and horizontal centre of waterRect2 on those of
                // waterRect1; for example waterRect1 at y 250 with height 30 and waterRect2 height
                // down to 20 gives y 250 - (20 - 30) = 260. As the rect shrinks its y grows, and
                // the truncated y is what the win check compares with 275.
                waterRect2.y = waterRect1.y - (waterRect2.height - waterRect1.height);
                waterRect2.x = waterRect1.x - ((waterRect2.width / 2) - (waterRect1.width / 2));
                //***For Water Fillings Value***
                m_waterFillingValue = (int)waterRect2.y;
                //***Sound***
                playSoundForWaterAndTerters(2);
            }

            // Same update, now toward the full size of waterRect1, while the top-left corner of
            // tray.imageRect1 is in the area; if both tools are inside in one frame, both moves
            // run in this order.
            if (ResolutionHelper(waterRectPlace).Contains(new Vector2(tray.imageRect1.x, tray.imageRect1.y)))
            {
                waterRect2.height = Mathf.MoveTowards(waterRect2.height, waterRect1.height, 40f * Time.deltaTime);
                waterRect2.width = Mathf.MoveTowards(waterRect2.width, waterRect1.width, 200f * Time.deltaTime);
                waterRect2.y = waterRect1.y - (waterRect2.height - waterRect1.height);
                waterRect2.x = waterRect1.x - ((waterRect2.width / 2) - (waterRect1.width / 2));
                //***For Water Fillings Value***
                m_waterFillingValue = (int)waterRect2.y;
                //***Sound***
                playSoundForWaterAndTerters(1);
            }
        }

        // For Setting Texts
        if (m_bstarsAndCoinsState)
        {
            // Counts frames; the shown totals step only on every third frame, after which the
            // counter returns to 0.
            m_iSetstarCoinCount += 1;
            if (m_iSetstarCoinCount == 3)
            {

                // Step size shrinks with the remaining gap: above 100 it is 50, above 50 it is 25,
                // above 10 it is 5, otherwise 1. Example: shown 100 toward 230 goes 150, 175, 200,
                // 205, 210, 215, 220, then by ones to 230.
                if (m_iDisplayTotalCoins < m_iDisplayLocalCoins)
                {
                    int gap = m_iDisplayLocalCoins - m_iDisplayTotalCoins;
                    if (gap > 100)
                        m_iDisplayTotalCoins += 50;
                    else if (gap > 50)
                        m_iDisplayTotalCoins += 25;
                    else if (gap > 10)
                        m_iDisplayTotalCoins = m_iDisplayTotalCoins + 5;
                    else
                        m_iDisplayTotalCoins = m_iDisplayTotalCoins + 1;
                }


                // Stars use the same steps toward m_iDispalyLocalStars.
                if (m_iDisplayTotalStars < m_iDispalyLocalStars)
                {
                    int gap = m_iDispalyLocalStars - m_iDisplayTotalStars;

                    if (gap > 100)
                        m_iDisplayTotalStars = m_iDisplayTotalStars + 50;
                    else if (gap > 50)
                        m_iDisplayTotalStars = m_iDisplayTotalStars + 25;
                    else if (gap > 10)
                        m_iDisplayTotalStars = m_iDisplayTotalStars + 5;
                    else
                        m_iDisplayTotalStars = m_iDisplayTotalStars + 1;
                }

                // Once both shown totals reach their targets the easing stops and both targets
                // return to 0.
                if (m_iDisplayTotalStars >= m_iDispalyLocalStars && m_iDisplayTotalCoins >= m_iDisplayLocalCoins)
                {
                    m_bstarsAndCoinsState = false;
                    m_iDisplayLocalCoins = 0;
                    m_iDispalyLocalStars = 0;
                    m_iSetstarCoinCount = 0;
                }
                m_iSetstarCoinCount = 0;
            }
        }

        //For Teeth Fall 
        CheckForBlackTeethApperiance();

        // In diamond mode this places diamonds under toolRect3; in colour mode it repeats the
        // painting test on toolRect2.
        SetDecorationOnTeeth(m_SetDimondsTag);

        // Called every frame, but it only does work until the round is won.
        CheckLevelComplitionState();
    }

    /// <summary>
    /// Plays the tagged effect at most once per second: the flag blocks further calls until the
    /// one-second wait in setbooForSound sets it again, so holding a tool on a problem gives one
    /// sound per second rather than one per frame.
    /// </summary>
    void playSoundForWaterAndTerters(int tagVal)
    {
        if (m_bForSound)
        {
            Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(tagVal);
            m_bForSound = false;
            StartCoroutine(setbooForSound());
        }
    }
    /// <summary>
    /// Waits one second of scaled time before re-opening the sound gate.
    /// </summary>
    IEnumerator setbooForSound()
    {
        yield return new WaitForSeconds(1);
        SetBoolValueForSoundPlay();
    }
    /// <summary>
    /// Re-opens the gate used by playSoundForWaterAndTerters.
    /// </summary>
    void SetBoolValueForSoundPlay()
    {
        m_bForSound = true;
    }
    //For Teeth Rect Convergences
    void CheckTeethRectAndTeethNumberForSetTeethColorFromOnUpdate()
    {
        // Every frame, any tooth whose scaled rect contains the point 2 units right of
        // tools.toolRect2 and 20 below its top takes m_teethcolor, and several teeth can take it
        // in one frame if their rects overlap that point. A painted yellow or black tooth keeps
        // its m_bYellowTeeth or m_bBlackTeeth flag.
        if ((ResolutionHelper(teethRect1).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
        {
            teethNoColor[0] = m_teethcolor;
        }
        if ((ResolutionHelper(teethRect2).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
        {
            teethNoColor[1] = m_teethcolor;
        }
        if ((ResolutionHelper(teethRect3).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
        {
            teethNoColor[2] = m_teethcolor;
        }
        if ((ResolutionHelper(teethRect4).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
        {
            teethNoColor[3] = m_teethcolor;
        }
        if ((ResolutionHelper(teethRect5).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
        {
            teethNoColor[4] = m_teethcolor;
        }
        if ((ResolutionHelper(teethRect6).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
        {
            teethNoColor[5] = m_teethcolor;
        }
        if ((ResolutionHelper(teethRect7).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
        {
            teethNoColor[6] = m_teethcolor;
        }
        if ((ResolutionHelper(teethRect8).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
        {
            teethNoColor[7] = m_teethcolor;
        }
        if ((ResolutionHelper(teethRect9).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
        {
            teethNoColor[8] = m_teethcolor;
        }
        if ((ResolutionHelper(teethRect10).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
        {
            teethNoColor[9] = m_teethcolor;
        }
        if ((ResolutionHelper(teethRect11).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
        {
            teethNoColor[10] = m_teethcolor;
        }
        if ((ResolutionHelper(teethRect12).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
        {
            teethNoColor[11] = m_teethcolor;
        }
        if ((ResolutionHelper(teethRect13).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
        {
            teethNoColor[12] = m_teethcolor;
        }
        if ((ResolutionHelper(teethRect14).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
        {
            teethNoColor[13] = m_teethcolor;
        }
        if ((ResolutionHelper(teethRect15).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
        {
            teethNoColor[14] = m_teethcolor;
        }
        if ((ResolutionHelper(teethRect16).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
        {
            teethNoColor[15] = m_teethcolor;
        }
    }

    /// <summary>
    /// For each yellow tooth under the top-left corner of tray.imageRect6, raises all four tint
    /// channels by 0.02 per frame with no clamp. From the yellow tint (1, 0.5, 0.05, 0.7), r passes
    /// 1.8 after 40 frames, g passes 1 after 25 and b passes 0.9 after about 43, so about 43 frames
    /// of contact clear the tooth. Progress is kept in teethNoColor, so contact may be spread over
    /// several touches.
    /// </summary>
    void CheckForYellowTeethApperiance()
    {
        //==1==
        if (m_bYellowTeeth[0])
        {
            if (ResolutionHelper(teethRect1).Contains(new Vector2(tray.imageRect6.x, tray.imageRect6.y)))
            {

                playSoundForWaterAndTerters(7);
                // MoveTowards toward the current value plus 1 with a limit of 0.02 always moves
                // the full 0.02, so the rate is per frame and not per second.
                teethNoColor[0]
                    = new Color((Mathf.MoveTowards(teethNoColor[0].r, (teethNoColor[0].r + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[0].g, (teethNoColor[0].g + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[0].b, (teethNoColor[0].b + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[0].a, (teethNoColor[0].a + 1), 0.02f)));

                // Alpha rises too but is not part of the finishing test.
                if (teethNoColor[0].r >= 1.8 && teethNoColor[0].g >= 1f && teethNoColor[0].b >= 0.9)
                {
                    // The final tint is fixed at 3, 2, 2 whatever the channels reached, and alpha
                    // keeps its raised value.
                    teethNoColor[0].r = 3;
                    teethNoColor[0].g = 2;
                    teethNoColor[0].b = 2;
                    m_bYellowTeeth[0] = false;
                }
            }
        }
        //==2==
        if (m_bYellowTeeth[1])
        {
            if (ResolutionHelper(teethRect2).Contains(new Vector2(tray.imageRect6.x, tray.imageRect6.y)))
            {
                playSoundForWaterAndTerters(7);
                teethNoColor[1]
                    = new Color((Mathf.MoveTowards(teethNoColor[1].r, (teethNoColor[1].r + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[1].g, (teethNoColor[1].g + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[1].b, (teethNoColor[1].b + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[1].a, (teethNoColor[1].a + 1), 0.02f)));
                if (teethNoColor[1].r >= 1.8 && teethNoColor[1].g >= 1f && teethNoColor[1].b >= 0.9)
                {

                    teethNoColor[1].r = 3;
                    teethNoColor[1].g = 2;
                    teethNoColor[1].b = 2;
                    m_bYellowTeeth[1] = false;
                }
            }
        }
        //==3==
        if (m_bYellowTeeth[2])
        {
            if (ResolutionHelper(teethRect3).Contains(new Vector2(tray.imageRect6.x, tray.imageRect6.y)))
            {
                playSoundForWaterAndTerters(7);
                teethNoColor[2]
                    = new Color((Mathf.MoveTowards(teethNoColor[2].r, (teethNoColor[2].r + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[2].g, (teethNoColor[2].g + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[2].b, (teethNoColor[2].b + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[2].a, (teethNoColor[2].a + 1), 0.02f)));
                if (teethNoColor[2].r >= 1.8 && teethNoColor[2].g >= 1f && teethNoColor[2].b >= 0.9)
                {

                    teethNoColor[2].r = 3;
                    teethNoColor[2].g = 2;
                    teethNoColor[2].b = 2;
                    m_bYellowTeeth[2] = false;
                }
            }
        }
        //==4==
        if (m_bYellowTeeth[3])
        {
            if (ResolutionHelper(teethRect4).Contains(new Vector2(tray.imageRect6.x, tray.imageRect6.y)))
            {
                playSoundForWaterAndTerters(7);
                teethNoColor[3]
                    = new Color((Mathf.MoveTowards(teethNoColor[3].r, (teethNoColor[3].r + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[3].g, (teethNoColor[3].g + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[3].b, (teethNoColor[3].b + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[3].a, (teethNoColor[3].a + 1), 0.02f)));
                if (teethNoColor[3].r >= 1.8 && teethNoColor[3].g >= 1f && teethNoColor[3].b >= 0.9)
                {
                    teethNoColor[3].r = 3;
                    teethNoColor[3].g = 2;
                    teethNoColor[3].b = 2;
                    m_bYellowTeeth[3] = false;
                }
            }
        }
        //==5==
        if (m_bYellowTeeth[4])
        {
            if (ResolutionHelper(teethRect5).Contains(new Vector2(tray.imageRect6.x, tray.imageRect6.y)))
            {
                playSoundForWaterAndTerters(7);
                teethNoColor[4]
                    = new Color((Mathf.MoveTowards(teethNoColor[4].r, (teethNoColor[4].r + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[4].g, (teethNoColor[4].g + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[4].b, (teethNoColor[4].b + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[4].a, (teethNoColor[4].a + 1), 0.02f)));
                if (teethNoColor[4].r >= 1.8 && teethNoColor[4].g >= 1f && teethNoColor[4].b >= 0.9)
                {

                    teethNoColor[4].r = 3;
                    teethNoColor[4].g = 2;
                    teethNoColor[4].b = 2;
                    m_bYellowTeeth[4] = false;
                }
            }
        }
        //==6==
        if (m_bYellowTeeth[5])
        {
            if (ResolutionHelper(teethRect6).Contains(new Vector2(tray.imageRect6.x, tray.imageRect6.y)))
            {
                playSoundForWaterAndTerters(7);
                teethNoColor[5]
                    = new Color((Mathf.MoveTowards(teethNoColor[5].r, (teethNoColor[5].r + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[5].g, (teethNoColor[5].g + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[5].b, (teethNoColor[5].b + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[5].a, (teethNoColor[5].a + 1), 0.02f)));
                if (teethNoColor[5].r >= 1.8 && teethNoColor[5].g >= 1f && teethNoColor[5].b >= 0.9)
                {

                    teethNoColor[5].r = 3;
                    teethNoColor[5].g = 2;
                    teethNoColor[5].b = 2;
                    m_bYellowTeeth[5] = false;
                }
            }
        }
        //==7==
        if (m_bYellowTeeth[6])
        {
            if (ResolutionHelper(teethRect7).Contains(new Vector2(tray.imageRect6.x, tray.imageRect6.y)))
            {
                playSoundForWaterAndTerters(7);
                teethNoColor[6]
                    = new Color((Mathf.MoveTowards(teethNoColor[6].r, (teethNoColor[6].r + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[6].g, (teethNoColor[6].g + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[6].b, (teethNoColor[6].b + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[6].a, (teethNoColor[6].a + 1), 0.02f)));
                if (teethNoColor[6].r >= 1.8 && teethNoColor[6].g >= 1f && teethNoColor[6].b >= 0.9)
                {

                    teethNoColor[6].r = 3;
                    teethNoColor[6].g = 2;
                    teethNoColor[6].b = 2;
                    m_bYellowTeeth[6] = false;
                }
            }
        }
        //==8==
        if (m_bYellowTeeth[7])
        {
            if (ResolutionHelper(teethRect8).Contains(new Vector2(tray.imageRect6.x, tray.imageRect6.y)))
            {
                playSoundForWaterAndTerters(7);
                teethNoColor[7]
                    = new Color((Mathf.MoveTowards(teethNoColor[7].r, (teethNoColor[7].r + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[7].g, (teethNoColor[7].g + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[7].b, (teethNoColor[7].b + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[7].a, (teethNoColor[7].a + 1), 0.02f)));
                if (teethNoColor[7].r >= 1.8 && teethNoColor[7].g >= 1f && teethNoColor[7].b >= 0.9)
                {

                    teethNoColor[7].r = 3;
                    teethNoColor[7].g = 2;
                    teethNoColor[7].b = 2;
                    m_bYellowTeeth[7] = false;
                }
            }
        }
        //==9==
        if (m_bYellowTeeth[8])
        {
            if (ResolutionHelper(teethRect9).Contains(new Vector2(tray.imageRect6.x, tray.imageRect6.y)))
            {
                playSoundForWaterAndTerters(7);
                teethNoColor[8]
                    = new Color((Mathf.MoveTowards(teethNoColor[8].r, (teethNoColor[8].r + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[8].g, (teethNoColor[8].g + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[8].b, (teethNoColor[8].b + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[8].a, (teethNoColor[8].a + 1), 0.02f)));
                if (teethNoColor[8].r >= 1.8 && teethNoColor[8].g >= 1f && teethNoColor[8].b >= 0.9)
                {

                    teethNoColor[8].r = 3;
                    teethNoColor[8].g = 2;
                    teethNoColor[8].b = 2;
                    m_bYellowTeeth[8] = false;
                }
            }
        }
        //==10==
        if (m_bYellowTeeth[9])
        {
            if (ResolutionHelper(teethRect10).Contains(new Vector2(tray.imageRect6.x, tray.imageRect6.y)))
            {
                playSoundForWaterAndTerters(7);
                teethNoColor[9]
                    = new Color((Mathf.MoveTowards(teethNoColor[9].r, (teethNoColor[9].r + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[9].g, (teethNoColor[9].g + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[9].b, (teethNoColor[9].b + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[9].a, (teethNoColor[9].a + 1), 0.02f)));
                if (teethNoColor[9].r >= 1.8 && teethNoColor[9].g >= 1f && teethNoColor[9].b >= 0.9)
                {
                    teethNoColor[9].r = 3;
                    teethNoColor[9].g = 2;
                    teethNoColor[9].b = 2;
                    m_bYellowTeeth[9] = false;
                }
            }
        }
        //==11==
        if (m_bYellowTeeth[10])
        {
            if (ResolutionHelper(teethRect11).Contains(new Vector2(tray.imageRect6.x, tray.imageRect6.y)))
            {
                playSoundForWaterAndTerters(7);
                teethNoColor[10]
                    = new Color((Mathf.MoveTowards(teethNoColor[10].r, (teethNoColor[10].r + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[10].g, (teethNoColor[10].g + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[10].b, (teethNoColor[10].b + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[10].a, (teethNoColor[10].a + 1), 0.02f)));
                if (teethNoColor[10].r >= 1.8 && teethNoColor[10].g >= 1f && teethNoColor[10].b >= 0.9)
                {
                    teethNoColor[10].r = 3;
                    teethNoColor[10].g = 2;
                    teethNoColor[10].b = 2;
                    m_bYellowTeeth[10] = false;
                }
            }
        }
        //==12==
        if (m_bYellowTeeth[11])
        {
            if (ResolutionHelper(teethRect12).Contains(new Vector2(tray.imageRect6.x, tray.imageRect6.y)))
            {
                playSoundForWaterAndTerters(7);
                teethNoColor[11]
                    = new Color((Mathf.MoveTowards(teethNoColor[11].r, (teethNoColor[11].r + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[11].g, (teethNoColor[11].g + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[11].b, (teethNoColor[11].b + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[11].a, (teethNoColor[11].a + 1), 0.02f)));
                if (teethNoColor[11].r >= 1.8 && teethNoColor[11].g >= 1f && teethNoColor[11].b >= 0.9)
                {
                    teethNoColor[11].r = 3;
                    teethNoColor[11].g = 2;
                    teethNoColor[11].b = 2;
                    m_bYellowTeeth[11] = false;
                }
            }
        }
        //==13==
        if (m_bYellowTeeth[12])
        {
            if (ResolutionHelper(teethRect13).Contains(new Vector2(tray.imageRect6.x, tray.imageRect6.y)))
            {
                playSoundForWaterAndTerters(7);
                teethNoColor[12]
                    = new Color((Mathf.MoveTowards(teethNoColor[12].r, (teethNoColor[12].r + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[12].g, (teethNoColor[12].g + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[12].b, (teethNoColor[12].b + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[12].a, (teethNoColor[12].a + 1), 0.02f)));
                if (teethNoColor[12].r >= 1.8 && teethNoColor[12].g >= 1f && teethNoColor[12].b >= 0.9)
                {
                    teethNoColor[12].r = 3;
                    teethNoColor[12].g = 2;
                    teethNoColor[12].b = 2;
                    m_bYellowTeeth[12] = false;
                }
            }
        }
        //==14==
        if (m_bYellowTeeth[13])
        {
            if (ResolutionHelper(teethRect14).Contains(new Vector2(tray.imageRect6.x, tray.imageRect6.y)))
            {
                playSoundForWaterAndTerters(7);
                teethNoColor[13]
                    = new Color((Mathf.MoveTowards(teethNoColor[13].r, (teethNoColor[13].r + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[13].g, (teethNoColor[13].g + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[13].b, (teethNoColor[13].b + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[13].a, (teethNoColor[13].a + 1), 0.02f)));
                if (teethNoColor[13].r >= 1.8 && teethNoColor[13].g >= 1f && teethNoColor[13].b >= 0.9)
                {
                    teethNoColor[13].r = 3;
                    teethNoColor[13].g = 2;
                    teethNoColor[13].b = 2;
                    m_bYellowTeeth[13] = false;
                }
            }
        }
        //==15==
        if (m_bYellowTeeth[14])
        {
            if (ResolutionHelper(teethRect15).Contains(new Vector2(tray.imageRect6.x, tray.imageRect6.y)))
            {
                playSoundForWaterAndTerters(7);
                teethNoColor[14]
                    = new Color((Mathf.MoveTowards(teethNoColor[14].r, (teethNoColor[14].r + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[14].g, (teethNoColor[14].g + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[14].b, (teethNoColor[14].b + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[14].a, (teethNoColor[14].a + 1), 0.02f)));
                if (teethNoColor[14].r >= 1.8 && teethNoColor[14].g >= 1f && teethNoColor[14].b >= 0.9)
                {
                    teethNoColor[14].r = 3;
                    teethNoColor[14].g = 2;
                    teethNoColor[14].b = 2;
                    m_bYellowTeeth[14] = false;
                }
            }
        }
        //==16==
        if (m_bYellowTeeth[15])
        {
            if (ResolutionHelper(teethRect16).Contains(new Vector2(tray.imageRect6.x, tray.imageRect6.y)))
            {
                playSoundForWaterAndTerters(7);
                teethNoColor[15]
                    = new Color((Mathf.MoveTowards(teethNoColor[15].r, (teethNoColor[15].r + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[15].g, (teethNoColor[15].g + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[15].b, (teethNoColor[15].b + 1), 0.02f)),
                                (Mathf.MoveTowards(teethNoColor[15].a, (teethNoColor[15].a + 1), 0.02f)));
                if (teethNoColor[15].r >= 1.8 && teethNoColor[15].g >= 1f && teethNoColor[15].b >= 0.9)
                {
                    teethNoColor[15].r = 3;
                    teethNoColor[15].g = 2;
                    teethNoColor[15].b = 2;
                    m_bYellowTeeth[15] = false;
                }
            }
        }

    }



    /// <summary>
    /// Fades each hole under the top-centre point of tray.imageRect5 by 0.02 alpha per frame. From
    /// alpha 1, about the 33rd frame of contact brings it to 0.34, at or below 0.35, so the hole
    /// snaps to 0 and its flag clears, which also stops it being drawn.
    /// </summary>
    void CheckForHolesApperedOnTeeths()
    {
        for (int i = 0; i < 16; i++)
        {
            if (m_bHolesOnTeeth[i])
            {
                // Tested point is the horizontal middle of the tool rect on its top edge.
                if (ResolutionHelper(m_RHoles[i]).Contains(new Vector2(tray.imageRect5.x + tray.imageRect5.width / 2, tray.imageRect5.y)))
                {
                    playSoundForWaterAndTerters(6);
                    m_CHoles[i] = new Color(m_CHoles[i].r, m_CHoles[i].g, m_CHoles[i].b,
                                            Mathf.MoveTowards(m_CHoles[i].a, (m_CHoles[i].a - 1), 0.02f));
                    // The 0.35 threshold ends the fade early rather than waiting for alpha to
                    // reach 0.
                    if (m_CHoles[i].a <= 0.35f)
                    {
                        m_CHoles[i].a = 0f;
                        m_bHolesOnTeeth[i] = false;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Fades terters under the point 20 units below the top-left of tray.imageRect3 by 0.02 alpha
    /// per frame; from 0.7 it takes about 20 frames to reach 0.3, where the terter is cleared. The
    /// same point also fades the empty-place overlay.
    /// </summary>
    void CheckForTerterApperOnTeeth()
    {
        for (int i = 0; i < 16; i++)
        {
            if (m_bTerterOnTeeth[i])
            {
                // Sound tag 4 goes through the one-second throttle, so a long contact plays it
                // once per second.
                if (ResolutionHelper(m_RTerter[i]).Contains(new Vector2(tray.imageRect3.x, tray.imageRect3.y + 20)))
                {
                    playSoundForWaterAndTerters(4);
                    m_CTerters[i] = new Color(m_CTerters[i].r, m_CTerters[i].g, m_CTerters[i].b,
                                            Mathf.MoveTowards(m_CTerters[i].a, (m_CTerters[i].a - 1), 0.02f));
                    // At or below 0.3 the alpha is set to 0 and the flag cleared, which removes
                    // the terter from drawing and from the win check.
                    if (m_CTerters[i].a <= 0.3f)
                    {
                        m_CTerters[i].a = 0f;
                        m_bTerterOnTeeth[i] = false;
                    }
                }
            }
        }

        // Runs in either mode on every frame the point is inside m_REmpty, at 0.1 alpha per frame,
        // although the overlay is only drawn in diamond mode.
        if (ResolutionHelper(m_REmpty).Contains(new Vector2(tray.imageRect3.x, tray.imageRect3.y + 20)))
        {
            m_cEmptyWhite = new Color(m_cEmptyWhite.r, m_cEmptyWhite.g, m_cEmptyWhite.b,
                                        Mathf.MoveTowards(m_cEmptyWhite.a, (m_cEmptyWhite.a - 1), 0.1f));
        }
    }
    /// <summary>
    /// Starts a dert falling when the top-left corner of tray.imageRect2 enters its rect, then
    /// moves it down by up to 2 layout units per frame, further capped at 200 units per second,
    /// until it is more than 200 units below where it was last touched; the rect is then zeroed and
    /// all three flags cleared.
    /// </summary>
    void CheckForDertApperOnTeeth()
    {
        for (int i = 0; i < 16; i++)
        {
            if (m_bDertsOnteeth[i])
            {
                // This test keeps running during the fall, so while the tool point stays inside
                // the moving rect the start position is recorded again and sound 3 plays again
                // each frame, outside the one-second throttle.
                if (ResolutionHelper(m_RDerts[i]).Contains(new Vector2(tray.imageRect2.x, tray.imageRect2.y)))
                {
                    m_bdertsFall[i] = true;
                    m_RDertFallVal[i] = m_RDerts[i];
                    m_bdertsTouchState[i] = false;
                    Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(3);
                }

                if (m_bdertsFall[i])
                {
                    // At 60 frames per second 200 times 0.0167 is about 3.3, so the 2-unit cap
                    // sets the speed and the fall takes about 100 frames.
                    m_RDerts[i] = new Rect(m_RDerts[i].x, Mathf.MoveTowards(m_RDerts[i].y,
                        (m_RDerts[i].y + 2), 200 * Time.deltaTime), m_RDerts[i].width, m_RDerts[i].height);
                    if (m_RDerts[i].y > (m_RDertFallVal[i].y + 200))
                    {
                        // A zero rect contains no point, so a cleared dert can't be touched again.
                        m_RDerts[i] = new Rect(0, 0, 0, 0);
                        m_bdertsFall[i] = false;
                        m_bDertsOnteeth[i] = false;
                        m_bdertsTouchState[i] = false;
                    }
                }
            }
        }
    }



    /// <summary>
    /// For each black tooth: when the top-centre of tray.imageRect4 enters its rect the fall
    /// starts, the purchase button and Level1 buttons are blocked, and the Tray on the object named
    /// FirstLevel1 is reset and its touches disabled. The rect then drops up to 1 layout unit per
    /// frame, with 100 units per second as a further cap, until it is more than 35 units below its
    /// resting y. In that same frame the tooth is hidden, face drawing stops, the tooth number is
    /// stored for SetTeethFromBlackToWhite and a sub-screen is created.
    /// </summary>
    void CheckForBlackTeethApperiance()
    {
        //== 1 ==

        if (m_bBlackTeeth[0])
        {
            // Tested against the moving rect, so touching the tooth again during its fall repeats
            // the blocking, the tray reset and the sound.
            if (ResolutionHelper(teethRect1).Contains(new Vector2(tray.imageRect4.x + tray.imageRect4.width / 2, tray.imageRect4.y)))
            {
                m_BlackTeethFall[0] = true;
                m_bBuyStarAndCoins = false;
                llevel1Scr.SetBoolValueForButtons(false);
                // The tray is looked up by name here, so an object named FirstLevel1 carrying a
                // Tray must exist in the scene.
                GameObject.Find("FirstLevel1").GetComponent<Tray>().resetCp();
                GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(false);
                Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(5);
            }

            if (m_BlackTeethFall[0])
            {


                // At 60 frames per second 100 times 0.0167 is above 1, so the 1-unit cap sets the
                // speed and the 35-unit drop takes about 36 frames.
                teethRect1 = new Rect(teethRect1.x, Mathf.MoveTowards(teethRect1.y, (teethRect1.y + 1), 100 * Time.deltaTime),
                    teethRect1.width, teethRect1.height);
                if (teethRect1.y > m_RTeethRectGlobal[0].y + 35)
                {

                    // A zero rect contains no point, which stops both the touch test and drawing
                    // for this tooth until its rect is restored.
                    teethRect1 = new Rect(0, 0, 0, 0);

                    m_BlackTeethFall[0] = false;
                }
                // Only reached inside the falling branch, so this block runs once, in the frame
                // the fall ends.
                if (!m_BlackTeethFall[0])
                {
                    llevel1Scr.SetBoolValueForButtons(false);
                    m_DrawTeethAndEye = false;
                    // One-based, so tooth 1 is stored as 1 for the switch in
                    // SetTeethFromBlackToWhite.
                    m_iTeethNo = 1;
                    // The tint goes back to white now, so the restored tooth no longer draws
                    // black.
                    teethNoColor[0] = teethWcolor;
                    teethRect1 = new Rect(teethRect1.x, teethRect1.y, 0, 0);
                    // A new sub-screen is created each time a fall ends; Update keeps the Level1
                    // button flag off while it exists.
                    screen = (GameObject)Instantiate(psubscreenManager);
                    GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(true);
                    // Disables the Tray component itself until something enables it again, such as
                    // enableAllTheGamePlayAfterLevelComplitation or
                    // SetGamePlayAssetsAtBuyTime(true).
                    tray.enabled = false;

                }
            }
        }

        //== 2 ==

        if (m_bBlackTeeth[1])
        {
            if (ResolutionHelper(teethRect2).Contains(new Vector2(tray.imageRect4.x + tray.imageRect4.width / 2, tray.imageRect4.y)))
            {
                m_BlackTeethFall[1] = true;
                m_bBuyStarAndCoins = false;
                llevel1Scr.SetBoolValueForButtons(false);
                GameObject.Find("FirstLevel1").GetComponent<Tray>().resetCp();
                GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(false);
                Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(5);
            }

            if (m_BlackTeethFall[1])
            {
                teethRect2 = new Rect(teethRect2.x, Mathf.MoveTowards(teethRect2.y, (teethRect2.y + 1), 100 * Time.deltaTime),
                                  teethRect2.width, teethRect2.height);
                if (teethRect2.y > m_RTeethRectGlobal[1].y + 35)
                {
                    teethRect2 = new Rect(0, 0, 0, 0);
                    m_BlackTeethFall[1] = false;
                }
                if (!m_BlackTeethFall[1])
                {
                    llevel1Scr.SetBoolValueForButtons(false);
                    m_DrawTeethAndEye = false;
                    m_iTeethNo = 2;
                    teethNoColor[1] = teethWcolor;
                    teethRect2 = new Rect(teethRect2.x, teethRect2.y, 0, 0);
                    screen = (GameObject)Instantiate(psubscreenManager);
                    GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(true);
                    tray.enabled = false;
                }
            }
        }

        //== 3 ==

        if (m_bBlackTeeth[2])
        {
            if (ResolutionHelper(teethRect3).Contains(new Vector2(tray.imageRect4.x + tray.imageRect4.width / 2, tray.imageRect4.y)))
            {
                m_BlackTeethFall[2] = true;
                m_bBuyStarAndCoins = false;
                llevel1Scr.SetBoolValueForButtons(false);
                GameObject.Find("FirstLevel1").GetComponent<Tray>().resetCp();
                GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(false);
                Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(5);
            }

            if (m_BlackTeethFall[2])
            {
                teethRect3 = new Rect(teethRect3.x, Mathf.MoveTowards(teethRect3.y, (teethRect3.y + 1), 100 * Time.deltaTime),
                      teethRect3.width, teethRect3.height);
                if (teethRect3.y > m_RTeethRectGlobal[2].y + 35)
                {
                    teethRect3 = new Rect(0, 0, 0, 0);
                    m_BlackTeethFall[2] = false;
                }
                if (!m_BlackTeethFall[2])
                {
                    llevel1Scr.SetBoolValueForButtons(false);
                    m_DrawTeethAndEye = false;
                    m_iTeethNo = 3;
                    // For teeth 3 and 4 the rect, already zeroed above, is also kept in
                    // m_RGlobalTeethRect.
                    m_RGlobalTeethRect = teethRect3;
                    teethNoColor[2] = teethWcolor;
                    teethRect3 = new Rect(teethRect3.x, teethRect3.y, 0, 0);
                    screen = (GameObject)Instantiate(psubscreenManager);
                    GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(true);
                    tray.enabled = false;
                }
            }
        }

        //== 4 ==

        if (m_bBlackTeeth[3])
        {
            if (ResolutionHelper(teethRect4).Contains(new Vector2(tray.imageRect4.x + tray.imageRect4.width / 2, tray.imageRect4.y)))
            {
                m_BlackTeethFall[3] = true;
                m_bBuyStarAndCoins = false;
                llevel1Scr.SetBoolValueForButtons(false);
                GameObject.Find("FirstLevel1").GetComponent<Tray>().resetCp();
                GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(false);
                Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(5);
            }

            if (m_BlackTeethFall[3])
            {
                teethRect4 = new Rect(teethRect4.x, Mathf.MoveTowards(teethRect4.y, (teethRect4.y + 1), 100 * Time.deltaTime),
                    teethRect4.width, teethRect4.height);
                if (teethRect4.y > m_RTeethRectGlobal[3].y + 35)
                {
                    teethRect4 = new Rect(0, 0, 0, 0);
                    m_BlackTeethFall[3] = false;
                }
                if (!m_BlackTeethFall[3])
                {
                    llevel1Scr.SetBoolValueForButtons(false);
                    m_DrawTeethAndEye = false;
                    m_iTeethNo = 4;
                    m_RGlobalTeethRect = teethRect4;
                    teethNoColor[3] = teethWcolor;
                    teethRect4 = new Rect(teethRect4.x, teethRect4.y, 0, 0);
                    screen = (GameObject)Instantiate(psubscreenManager);
                    GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(true);
                    tray.enabled = false;
                }
            }
        }

        //== 5 ==

        if (m_bBlackTeeth[4])
        {
            if (ResolutionHelper(teethRect5).Contains(new Vector2(tray.imageRect4.x + tray.imageRect4.width / 2, tray.imageRect4.y)))
            {
                m_BlackTeethFall[4] = true;
                m_bBuyStarAndCoins = false;
                llevel1Scr.SetBoolValueForButtons(false);
                GameObject.Find("FirstLevel1").GetComponent<Tray>().resetCp();
                GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(false);
                Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(5);
            }

            if (m_BlackTeethFall[4])
            {
                teethRect5 = new Rect(teethRect5.x, Mathf.MoveTowards(teethRect5.y, (teethRect5.y + 1), 100 * Time.deltaTime),
                     teethRect5.width, teethRect5.height);
                if (teethRect5.y > m_RTeethRectGlobal[4].y + 35)
                {
                    teethRect5 = new Rect(0, 0, 0, 0);
                    m_BlackTeethFall[4] = false;
                }
                if (!m_BlackTeethFall[4])
                {
                    llevel1Scr.SetBoolValueForButtons(false);
                    m_DrawTeethAndEye = false;
                    m_iTeethNo = 5;
                    teethNoColor[4] = teethWcolor;
                    teethRect5 = new Rect(teethRect5.x, teethRect5.y, 0, 0);
                    screen = (GameObject)Instantiate(psubscreenManager);
                    GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(true);
                    tray.enabled = false;

                }
            }
        }

        //== 6 ==

        if (m_bBlackTeeth[5])
        {
            if (ResolutionHelper(teethRect6).Contains(new Vector2(tray.imageRect4.x + tray.imageRect4.width / 2, tray.imageRect4.y)))
            {
                m_BlackTeethFall[5] = true;
                m_bBuyStarAndCoins = false;
                llevel1Scr.SetBoolValueForButtons(false);
                GameObject.Find("FirstLevel1").GetComponent<Tray>().resetCp();
                GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(false);
                Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(5);
            }

            if (m_BlackTeethFall[5])
            {
                teethRect6 = new Rect(teethRect6.x, Mathf.MoveTowards(teethRect6.y, (teethRect6.y + 1), 100 * Time.deltaTime),
                    teethRect6.width, teethRect6.height);
                if (teethRect6.y > m_RTeethRectGlobal[5].y + 35)
                {
                    teethRect6 = new Rect(0, 0, 0, 0);
                    m_BlackTeethFall[5] = false;
                }
                if (!m_BlackTeethFall[5])
                {
                    llevel1Scr.SetBoolValueForButtons(false);
                    m_DrawTeethAndEye = false;
                    m_iTeethNo = 6;
                    teethNoColor[5] = teethWcolor;
                    teethRect6 = new Rect(teethRect6.x, teethRect6.y, 0, 0);
                    screen = (GameObject)Instantiate(psubscreenManager);
                    GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(true);
                    tray.enabled = false;
                }
            }
        }

        //== 7 ==

        if (m_bBlackTeeth[6])
        {
            if (ResolutionHelper(teethRect7).Contains(new Vector2(tray.imageRect4.x + tray.imageRect4.width / 2, tray.imageRect4.y)))
            {
                m_BlackTeethFall[6] = true;
                m_bBuyStarAndCoins = false;
                llevel1Scr.SetBoolValueForButtons(false);
                GameObject.Find("FirstLevel1").GetComponent<Tray>().resetCp();
                GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(false);
                Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(5);
            }

            if (m_BlackTeethFall[6])
            {
                teethRect7 = new Rect(teethRect7.x, Mathf.MoveTowards(teethRect7.y, (teethRect7.y + 1), 100 * Time.deltaTime),
                    teethRect7.width, teethRect7.height);
                if (teethRect7.y > m_RTeethRectGlobal[6].y + 35)
                {
                    teethRect7 = new Rect(0, 0, 0, 0);
                    m_BlackTeethFall[6] = false;
                }
                if (!m_BlackTeethFall[6])
                {
                    llevel1Scr.SetBoolValueForButtons(false);
                    m_DrawTeethAndEye = false;
                    m_iTeethNo = 7;
                    teethNoColor[6] = teethWcolor;
                    teethRect7 = new Rect(teethRect7.x, teethRect7.y, 0, 0);
                    screen = (GameObject)Instantiate(psubscreenManager);
                    GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(true);
                    tray.enabled = false;

                }
            }
        }

        //== 8 ==

        if (m_bBlackTeeth[7])
        {
            if (ResolutionHelper(teethRect8).Contains(new Vector2(tray.imageRect4.x + tray.imageRect4.width / 2, tray.imageRect4.y)))
            {
                m_BlackTeethFall[7] = true;
                m_bBuyStarAndCoins = false;
                llevel1Scr.SetBoolValueForButtons(false);
                GameObject.Find("FirstLevel1").GetComponent<Tray>().resetCp();
                GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(false);
                Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(5);
            }

            if (m_BlackTeethFall[7])
            {
                teethRect8 = new Rect(teethRect8.x, Mathf.MoveTowards(teethRect8.y, (teethRect8.y + 1), 100 * Time.deltaTime),
                    teethRect8.width, teethRect8.height);
                if (teethRect8.y > m_RTeethRectGlobal[7].y + 35)
                {
                    teethRect8 = new Rect(0, 0, 0, 0);
                    m_BlackTeethFall[7] = false;
                }
                if (!m_BlackTeethFall[7])
                {
                    llevel1Scr.SetBoolValueForButtons(false);
                    m_DrawTeethAndEye = false;
                    m_iTeethNo = 8;
                    teethNoColor[7] = teethWcolor;
                    teethRect8 = new Rect(teethRect8.x, teethRect8.y, 0, 0);
                    screen = (GameObject)Instantiate(psubscreenManager);
                    GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(true);
                    tray.enabled = false;

                }
            }
        }

        //== 9 ==

        if (m_bBlackTeeth[8])
        {
            if (ResolutionHelper(teethRect9).Contains(new Vector2(tray.imageRect4.x + tray.imageRect4.width / 2, tray.imageRect4.y)))
            {
                m_BlackTeethFall[8] = true;
                m_bBuyStarAndCoins = false;
                llevel1Scr.SetBoolValueForButtons(false);
                GameObject.Find("FirstLevel1").GetComponent<Tray>().resetCp();
                GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(false);
                Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(5);
            }

            if (m_BlackTeethFall[8])
            {
                teethRect9 = new Rect(teethRect9.x, Mathf.MoveTowards(teethRect9.y, (teethRect9.y + 1), 100 * Time.deltaTime),
                    teethRect9.width, teethRect9.height);
                if (teethRect9.y > m_RTeethRectGlobal[8].y + 35)
                {
                    teethRect9 = new Rect(0, 0, 0, 0);
                    m_BlackTeethFall[8] = false;
                }
                if (!m_BlackTeethFall[8])
                {

                    llevel1Scr.SetBoolValueForButtons(false);
                    m_DrawTeethAndEye = false;
                    m_iTeethNo = 9;
                    teethNoColor[8] = teethWcolor;
                    teethRect9 = new Rect(teethRect9.x, teethRect9.y, 0, 0);
                    screen = (GameObject)Instantiate(psubscreenManager);
                    GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(true);
                    tray.enabled = false;
                }
            }
        }

        //== 10 ==

        if (m_bBlackTeeth[9])
        {
            if (ResolutionHelper(teethRect10).Contains(new Vector2(tray.imageRect4.x + tray.imageRect4.width / 2, tray.imageRect4.y)))
            {
                m_BlackTeethFall[9] = true;
                m_bBuyStarAndCoins = false;
                llevel1Scr.SetBoolValueForButtons(false);
                GameObject.Find("FirstLevel1").GetComponent<Tray>().resetCp();
                GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(false);
                Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(5);
            }

            if (m_BlackTeethFall[9])
            {
                teethRect10 = new Rect(teethRect10.x, Mathf.MoveTowards(teethRect10.y, (teethRect10.y + 1), 100 * Time.deltaTime),
                    teethRect10.width, teethRect10.height);
                if (teethRect10.y > m_RTeethRectGlobal[9].y + 35)
                {
                    teethRect10 = new Rect(0, 0, 0, 0);
                    m_BlackTeethFall[9] = false;
                }
                if (!m_BlackTeethFall[9])
                {

                    llevel1Scr.SetBoolValueForButtons(false);
                    m_DrawTeethAndEye = false;
                    m_iTeethNo = 10;
                    teethNoColor[9] = teethWcolor;
                    teethRect10 = new Rect(teethRect10.x, teethRect10.y, 0, 0);
                    screen = (GameObject)Instantiate(psubscreenManager);
                    GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(true);
                    tray.enabled = false;

                }
            }
        }

        //== 11 ==

        if (m_bBlackTeeth[10])
        {
            if (ResolutionHelper(teethRect11).Contains(new Vector2(tray.imageRect4.x + tray.imageRect4.width / 2, tray.imageRect4.y)))
            {
                m_BlackTeethFall[10] = true;
                m_bBuyStarAndCoins = false;
                llevel1Scr.SetBoolValueForButtons(false);
                GameObject.Find("FirstLevel1").GetComponent<Tray>().resetCp();
                GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(false);
                Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(5);
            }

            if (m_BlackTeethFall[10])
            {
                teethRect11 = new Rect(teethRect11.x, Mathf.MoveTowards(teethRect11.y, (teethRect11.y + 1), 100 * Time.deltaTime),
                    teethRect11.width, teethRect11.height);
                if (teethRect11.y > m_RTeethRectGlobal[10].y + 35)
                {
                    teethRect11 = new Rect(0, 0, 0, 0);
                    m_BlackTeethFall[10] = false;
                }
                if (!m_BlackTeethFall[10])
                {
                    llevel1Scr.SetBoolValueForButtons(false);
                    m_DrawTeethAndEye = false;
                    m_iTeethNo = 11;
                    teethNoColor[10] = teethWcolor;
                    teethRect11 = new Rect(teethRect11.x, teethRect11.y, 0, 0);
                    screen = (GameObject)Instantiate(psubscreenManager);
                    GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(true);
                    tray.enabled = false;

                }
            }
        }

        //== 12 ==

        if (m_bBlackTeeth[11])
        {
            if (ResolutionHelper(teethRect12).Contains(new Vector2(tray.imageRect4.x + tray.imageRect4.width / 2, tray.imageRect4.y)))
            {
                m_BlackTeethFall[11] = true;
                m_bBuyStarAndCoins = false;
                llevel1Scr.SetBoolValueForButtons(false);
                GameObject.Find("FirstLevel1").GetComponent<Tray>().resetCp();
                GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(false);
                Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(5);
            }

            if (m_BlackTeethFall[11])
            {
                teethRect12 = new Rect(teethRect12.x, Mathf.MoveTowards(teethRect12.y, (teethRect12.y + 1), 100 * Time.deltaTime),
                    teethRect12.width, teethRect12.height);
                if (teethRect12.y > m_RTeethRectGlobal[11].y + 35)
                {
                    teethRect12 = new Rect(0, 0, 0, 0);
                    m_BlackTeethFall[11] = false;
                }
                if (!m_BlackTeethFall[11])
                {

                    llevel1Scr.SetBoolValueForButtons(false);
                    m_DrawTeethAndEye = false;
                    m_iTeethNo = 12;
                    teethNoColor[11] = teethWcolor;
                    teethRect12 = new Rect(teethRect12.x, teethRect12.y, 0, 0);
                    screen = (GameObject)Instantiate(psubscreenManager);
                    GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(true);
                    tray.enabled = false;

                }
            }
        }

        //== 13 ==

        if (m_bBlackTeeth[12])
        {
            if (ResolutionHelper(teethRect13).Contains(new Vector2(tray.imageRect4.x + tray.imageRect4.width / 2, tray.imageRect4.y)))
            {
                m_BlackTeethFall[12] = true;
                m_bBuyStarAndCoins = false;
                llevel1Scr.SetBoolValueForButtons(false);
                GameObject.Find("FirstLevel1").GetComponent<Tray>().resetCp();
                GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(false);
                Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(5);
            }

            if (m_BlackTeethFall[12])
            {
                teethRect13 = new Rect(teethRect13.x, Mathf.MoveTowards(teethRect13.y, (teethRect13.y + 1), 100 * Time.deltaTime),
                    teethRect13.width, teethRect13.height);
                if (teethRect13.y > m_RTeethRectGlobal[12].y + 35)
                {
                    teethRect13 = new Rect(0, 0, 0, 0);
                    m_BlackTeethFall[12] = false;
                }
                if (!m_BlackTeethFall[12])
                {
                    llevel1Scr.SetBoolValueForButtons(false);
                    m_DrawTeethAndEye = false;
                    m_iTeethNo = 13;
                    teethNoColor[12] = teethWcolor;
                    teethRect13 = new Rect(teethRect13.x, teethRect13.y, 0, 0);
                    screen = (GameObject)Instantiate(psubscreenManager);
                    GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(true);
                    tray.enabled = false;
                }
            }
        }

        //== 14 ==

        if (m_bBlackTeeth[13])
        {
            if (ResolutionHelper(teethRect14).Contains(new Vector2(tray.imageRect4.x + tray.imageRect4.width / 2, tray.imageRect4.y)))
            {
                m_BlackTeethFall[13] = true;
                m_bBuyStarAndCoins = false;
                llevel1Scr.SetBoolValueForButtons(false);
                GameObject.Find("FirstLevel1").GetComponent<Tray>().resetCp();
                GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(false);
                Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(5);
            }

            if (m_BlackTeethFall[13])
            {
                teethRect14 = new Rect(teethRect14.x, Mathf.MoveTowards(teethRect14.y, (teethRect14.y + 1), 100 * Time.deltaTime),
                    teethRect14.width, teethRect14.height);
                if (teethRect14.y > m_RTeethRectGlobal[13].y + 35)
                {
                    teethRect14 = new Rect(0, 0, 0, 0);
                    m_BlackTeethFall[13] = false;
                }
                if (!m_BlackTeethFall[13])
                {
                    llevel1Scr.SetBoolValueForButtons(false);
                    m_DrawTeethAndEye = false;
                    m_iTeethNo = 14;
                    teethNoColor[13] = teethWcolor;
                    teethRect14 = new Rect(teethRect14.x, teethRect14.y, 0, 0);
                    screen = (GameObject)Instantiate(psubscreenManager);
                    GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(true);
                    tray.enabled = false;
                }
            }
        }

        //== 15 ==

        if (m_bBlackTeeth[14])
        {
            if (ResolutionHelper(teethRect15).Contains(new Vector2(tray.imageRect4.x + tray.imageRect4.width / 2, tray.imageRect4.y)))
            {
                m_BlackTeethFall[14] = true;
                m_bBuyStarAndCoins = false;
                llevel1Scr.SetBoolValueForButtons(false);
                GameObject.Find("FirstLevel1").GetComponent<Tray>().resetCp();
                GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(false);
                Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(5);
            }

            if (m_BlackTeethFall[14])
            {
                teethRect15 = new Rect(teethRect15.x, Mathf.MoveTowards(teethRect15.y, (teethRect15.y + 1), 100 * Time.deltaTime),
                    teethRect15.width, teethRect15.height);
                if (teethRect15.y > m_RTeethRectGlobal[14].y + 35)
                {
                    teethRect15 = new Rect(0, 0, 0, 0);
                    m_BlackTeethFall[14] = false;
                }
                if (!m_BlackTeethFall[14])
                {
                    llevel1Scr.SetBoolValueForButtons(false);
                    m_DrawTeethAndEye = false;
                    m_iTeethNo = 15;
                    teethNoColor[14] = teethWcolor;
                    teethRect15 = new Rect(teethRect15.x, teethRect15.y, 0, 0);
                    screen = (GameObject)Instantiate(psubscreenManager);
                    GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(true);
                    tray.enabled = false;

                }
            }
        }

        //== 16 ==

        if (m_bBlackTeeth[15])
        {
            if (ResolutionHelper(teethRect16).Contains(new Vector2(tray.imageRect4.x + tray.imageRect4.width / 2, tray.imageRect4.y)))
            {
                m_BlackTeethFall[15] = true;
                m_bBuyStarAndCoins = false;
                llevel1Scr.SetBoolValueForButtons(false);
                GameObject.Find("FirstLevel1").GetComponent<Tray>().resetCp();
                GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(false);
                Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(5);
            }

            if (m_BlackTeethFall[15])
            {
                teethRect16 = new Rect(teethRect16.x, Mathf.MoveTowards(teethRect16.y, (teethRect16.y + 1), 100 * Time.deltaTime),
                    teethRect16.width, teethRect16.height);
                if (teethRect16.y > m_RTeethRectGlobal[15].y + 35)
                {
                    teethRect16 = new Rect(0, 0, 0, 0);
                    m_BlackTeethFall[15] = false;
                }
                if (!m_BlackTeethFall[15])
                {
                    llevel1Scr.SetBoolValueForButtons(false);
                    m_DrawTeethAndEye = false;
                    m_iTeethNo = 16;
                    teethNoColor[15] = teethWcolor;
                    teethRect16 = new Rect(teethRect16.x, teethRect16.y, 0, 0);
                    screen = (GameObject)Instantiate(psubscreenManager);
                    GameObject.Find("FirstLevel1").GetComponent<Tray>().SetToolTouchState(true);
                    tray.enabled = false;
                }
            }
        }


    }

    //Setting Decoration On Teeth
    public void SetDecorationOnTeeth(int decoTag)
    {
        // Diamond mode: any tooth whose scaled rect contains the point 20 units below the top-left
        // of tools.toolRect3 gets the current diamond, replacing an earlier one on that tooth.
        if (m_SetDimondsTag != 0)
        {
            if ((ResolutionHelper(teethRect1).Contains(new Vector2(tools.toolRect3.x, tools.toolRect3.y + 20f))))
            {
                m_bdimondDisp[0] = true;
                // Example: tag 3 stores index 2, so the tooth shows _Dimonds[2].
                m_iDimondNo[0] = m_SetDimondsTag - 1;
            }
            if ((ResolutionHelper(teethRect2).Contains(new Vector2(tools.toolRect3.x, tools.toolRect3.y + 20f))))
            {
                m_bdimondDisp[1] = true;
                m_iDimondNo[1] = m_SetDimondsTag - 1;
            }
            if ((ResolutionHelper(teethRect3).Contains(new Vector2(tools.toolRect3.x, tools.toolRect3.y + 20f))))
            {
                m_bdimondDisp[2] = true;
                m_iDimondNo[2] = m_SetDimondsTag - 1;
            }
            if ((ResolutionHelper(teethRect4).Contains(new Vector2(tools.toolRect3.x, tools.toolRect3.y + 20f))))
            {
                m_bdimondDisp[3] = true;
                m_iDimondNo[3] = m_SetDimondsTag - 1;
            }
            if ((ResolutionHelper(teethRect5).Contains(new Vector2(tools.toolRect3.x, tools.toolRect3.y + 20f))))
            {
                m_bdimondDisp[4] = true;
                m_iDimondNo[4] = m_SetDimondsTag - 1;
            }
            if ((ResolutionHelper(teethRect6).Contains(new Vector2(tools.toolRect3.x, tools.toolRect3.y + 20f))))
            {
                m_bdimondDisp[5] = true;
                m_iDimondNo[5] = m_SetDimondsTag - 1;
            }
            if ((ResolutionHelper(teethRect7).Contains(new Vector2(tools.toolRect3.x, tools.toolRect3.y + 20f))))
            {
                m_bdimondDisp[6] = true;
                m_iDimondNo[6] = m_SetDimondsTag - 1;
            }
            if ((ResolutionHelper(teethRect8).Contains(new Vector2(tools.toolRect3.x, tools.toolRect3.y + 20f))))
            {
                m_bdimondDisp[7] = true;
                m_iDimondNo[7] = m_SetDimondsTag - 1;
            }
            if ((ResolutionHelper(teethRect9).Contains(new Vector2(tools.toolRect3.x, tools.toolRect3.y + 20f))))
            {
                m_bdimondDisp[8] = true;
                m_iDimondNo[8] = m_SetDimondsTag - 1;
            }
            if ((ResolutionHelper(teethRect10).Contains(new Vector2(tools.toolRect3.x, tools.toolRect3.y + 20f))))
            {
                m_bdimondDisp[9] = true;
                m_iDimondNo[9] = m_SetDimondsTag - 1;
            }
            if ((ResolutionHelper(teethRect11).Contains(new Vector2(tools.toolRect3.x, tools.toolRect3.y + 20f))))
            {
                m_bdimondDisp[10] = true;
                m_iDimondNo[10] = m_SetDimondsTag - 1;
            }
            if ((ResolutionHelper(teethRect12).Contains(new Vector2(tools.toolRect3.x, tools.toolRect3.y + 20f))))
            {
                m_bdimondDisp[11] = true;
                m_iDimondNo[11] = m_SetDimondsTag - 1;
            }
            if ((ResolutionHelper(teethRect13).Contains(new Vector2(tools.toolRect3.x, tools.toolRect3.y + 20f))))
            {
                m_bdimondDisp[12] = true;
                m_iDimondNo[12] = m_SetDimondsTag - 1;
            }
            if ((ResolutionHelper(teethRect14).Contains(new Vector2(tools.toolRect3.x, tools.toolRect3.y + 20f))))
            {
                m_bdimondDisp[13] = true;
                m_iDimondNo[13] = m_SetDimondsTag - 1;
            }
            if ((ResolutionHelper(teethRect15).Contains(new Vector2(tools.toolRect3.x, tools.toolRect3.y + 20f))))
            {
                m_bdimondDisp[14] = true;
                m_iDimondNo[14] = m_SetDimondsTag - 1;
            }
            if ((ResolutionHelper(teethRect16).Contains(new Vector2(tools.toolRect3.x, tools.toolRect3.y + 20f))))
            {
                m_bdimondDisp[15] = true;
                m_iDimondNo[15] = m_SetDimondsTag - 1;
            }

        }
        else
        {
            // Same point and effect as CheckTeethRectAndTeethNumberForSetTeethColorFromOnUpdate,
            // run again later in the same Update.
            if ((ResolutionHelper(teethRect1).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
            {
                teethNoColor[0] = m_teethcolor;
            }
            if ((ResolutionHelper(teethRect2).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
            {
                teethNoColor[1] = m_teethcolor;
            }
            if ((ResolutionHelper(teethRect3).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
            {
                teethNoColor[2] = m_teethcolor;
            }
            if ((ResolutionHelper(teethRect4).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
            {
                teethNoColor[3] = m_teethcolor;
            }
            if ((ResolutionHelper(teethRect5).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
            {
                teethNoColor[4] = m_teethcolor;
            }
            if ((ResolutionHelper(teethRect6).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
            {
                teethNoColor[5] = m_teethcolor;
            }
            if ((ResolutionHelper(teethRect7).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
            {
                teethNoColor[6] = m_teethcolor;
            }
            if ((ResolutionHelper(teethRect8).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
            {
                teethNoColor[7] = m_teethcolor;
            }
            if ((ResolutionHelper(teethRect9).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
            {
                teethNoColor[8] = m_teethcolor;
            }
            if ((ResolutionHelper(teethRect10).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
            {
                teethNoColor[9] = m_teethcolor;
            }
            if ((ResolutionHelper(teethRect11).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
            {
                teethNoColor[10] = m_teethcolor;
            }
            if ((ResolutionHelper(teethRect12).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
            {
                teethNoColor[11] = m_teethcolor;
            }
            if ((ResolutionHelper(teethRect13).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
            {
                teethNoColor[12] = m_teethcolor;
            }
            if ((ResolutionHelper(teethRect14).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
            {
                teethNoColor[13] = m_teethcolor;
            }
            if ((ResolutionHelper(teethRect15).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
            {
                teethNoColor[14] = m_teethcolor;
            }
            if ((ResolutionHelper(teethRect16).Contains(new Vector2(tools.toolRect2.x + tools.toolRect2.width + 2f, tools.toolRect2.y + 20f))))
            {
                teethNoColor[15] = m_teethcolor;
            }
        }
    }
    /// <summary>
    /// Unity calls this once per GUI event, several times a frame, so the hit flags and the button
    /// checks below are re-evaluated for each event's mouse position.
    /// </summary>
    void OnGUI()
    {

        Event currentEvent = Event.current;
        // These flags only record whether the pointer is over a button; Update combines them with
        // the mouse-down state.
        if (buttonrect.Contains(currentEvent.mousePosition))
        {
            mbclickTheButton = true;
        }
        else
        {
            mbclickTheButton = false;
        }
        if (buttonrect1.Contains(currentEvent.mousePosition))
        {
            mbclickdoneanimation = true;
        }
        else
        {
            mbclickdoneanimation = false;
        }

        if (buttonrect2.Contains(currentEvent.mousePosition))
        {
            mbclickorderbuttonbase = true;
        }
        else
        {
            mbclickorderbuttonbase = false;
        }

        //For Draw The Teeth and Eye
        if (!m_bForGameStart)
            return;

        // Draw order sets stacking: face, eyes, eyebrows, glasses, water, teeth, holes, terters,
        // derts, then diamonds on top.
        if (m_DrawTeethAndEye)
        {
            // m_iindex must be a valid index into m_RfaceRect.
            GUI.DrawTexture(ResolutionHelper(m_RfaceRect[m_iindex]), image_Face_ToShow);

            // eyeRect1 and eyebrowRect1 take the left-side images, eyeRect2 and eyebrowRect2 the
            // right-side ones.
            GUI.DrawTexture(ResolutionHelper(eyeRect1), image_eye2_ToShow);
            GUI.DrawTexture(ResolutionHelper(eyeRect2), image_eye1_ToShow);

            GUI.DrawTexture(ResolutionHelper(eyebrowRect1), image_eyebrow2_ToShow);
            GUI.DrawTexture(ResolutionHelper(eyebrowRect2), image_eyebrow1_ToShow);

            // Only face index 2 gets the glasses.
            if (m_iindex == 2)
            {
                // Drawing Opticals
                GUI.DrawTexture(ResolutionHelper(OpticalsRect), Opticals);

            }

            //***For Draw the fillin texture***
            GUI.DrawTexture(ResolutionHelper(waterRect2), water2);

            // Each helper sets GUI.color before drawing, and the colour left by the last one
            // carries over to whatever is drawn next.
            SetTeethColorFromOnGui();

            SetHolesFromGui();
            SetTertersFromGui();
            SetDertsFromGui();

            changeteethdecoration(m_SetDimondsTag);
        }

        // contentColor is reset here, while GUI.color still holds the last tooth, problem or
        // diamond tint until it is set below.
        GUI.contentColor = Color.white;
        GUI.contentColor = new Color(1f, 1f, 1f, 1f);
        //***PopUpShow***
        if (m_bGameWinState)
        {
            // The win popup needs a neutral tint so its base is not drawn with a leftover problem
            // colour.
            GUI.color = Color.white;

            GUI.DrawTexture(ResolutionHelper(OrderCompleteBaseRect), OrderCompleteBase);
            // GUI.Button is evaluated first, so the button is still drawn and still takes the
            // click once mbDonebtn is false; only the action is skipped.
            if (GUI.Button(ResolutionHelper(new Rect(270.9f, 263.3f, tempscale1.x, tempscale1.y)), OrderCompletetxt, orderCompleteStyle) && mbDonebtn)
            {
                // Blocks the tray plus button, the tools done touch and this class's purchase
                // button while the coin animation runs.
                Tray.PlusbuttonTouch = false;
                Tools.TouchfordoneButton = false;
                mbplusbutton = false;
                Plusbuttonclick = true;//for getting coin animation
                // Cleared before any coroutine starts, so further clicks in this round do nothing.
                mbDonebtn = false;

                print("Button clicked plus");


                //for done button
                StartCoroutine(CreateAnimatedCoinsorder());

                // m_bForOrderCompleteClock only goes false inside Donebutton, 4.1 seconds after
                // the first click, so on that first click both coroutines below do start.
                if (!m_bForOrderCompleteClock)
                    return;

                // Coins and stars are added after 0.5 seconds, and Donebutton runs the transition
                // at 4.1 seconds.
                StartCoroutine(Coinaddinganimation());

                StartCoroutine(Donebutton());
            }
        }

        GUI.contentColor = new Color(1f, 1f, 1f, 1f);
        // Top bar tint, RGB 170, 245, 218 out of 255.
        GUI.color = new Color((170f / 255f), (245f / 255f), (218f / 255f), 1);
        // The top bar and its labels use raw screen fractions instead of ResolutionHelper: full
        // width and height over 13.5, so 960 pixels give about 71.
        GUI.DrawTexture(new Rect(0, -2, Screen.width, Screen.height / 13.5f), BordTexture);

        //stars coins show on the top
        GUI.color = Color.yellow;
        // Star icon at about 31 percent of the width and coin icon at about 65 percent; their y of
        // 19 and 20 pixels is not scaled.
        GUI.DrawTexture(new Rect(Screen.width / 3.2f, 19, Screen.width / 22.5f, Screen.height / 22.5f), StarTexture);
        GUI.color = Color.yellow;
        GUI.DrawTexture(new Rect(Screen.width / 1.55f, 20, Screen.width / 29f, Screen.height / 18.5f), CoinTexture);


        // Font sizes are applied from m_fontSize on every call.
        levelLeftStyle.fontSize = m_fontSize;
        levelMiddleStyle.fontSize = m_fontSize;
        levelReightStyle.fontSize = m_fontSize;

        GUI.color = Color.white;
        // Labels read Level:n on the left, then the shown star total, a slash and the level's star
        // target, then the shown coin total.
        GUI.Label(new Rect(Screen.width / 30f, 25.5f, Screen.width / 25f, Screen.height / 20f), "Level:" + (m_iCurrentGameLevel).ToString(), levelLeftStyle);
        GUI.Label(new Rect(Screen.width / 3.6f, 25.5f, Screen.width / 6f, Screen.height / 20f), m_iDisplayTotalStars.ToString(), levelReightStyle);

        GUI.Label(new Rect(Screen.width / 2.5f, 25.5f, Screen.width / 7f, Screen.height / 20f), "/", levelMiddleStyle);
        GUI.Label(new Rect(Screen.width / 2.05f, 25.5f, Screen.width / 7f, Screen.height / 20f), m_iStarsforLevelClear.ToString(), levelLeftStyle);
        GUI.Label(new Rect(Screen.width / 1.6f, 25.5f, Screen.width / 6f, Screen.height / 20f), m_iDisplayTotalCoins.ToString(), levelReightStyle);

        GUI.color = Color.white;

        // Drawn last, so the purchase button sits above the top bar.
        SetButtonsForInAppPurchese();

    }

    //For coin and start text extra addtion on order coplite
    IEnumerator Coinaddinganimation()
    {
        // Half a second after the done click, adds this level's coins and stars to the stored
        // totals and makes the new totals the targets of the easing in Update.
        yield return new WaitForSeconds(0.5f);
        Debug.Log("total coins before is" + PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS"));
        // Example: 120 stored coins and 30 level coins store 150, and the shown count climbs from
        // 120 to 150 over the following frames.
        PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS", PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS") + m_iLevelWiseCoins);
        PlayerPrefs.SetInt("TOTAL_COLLECTED_STARS", PlayerPrefs.GetInt("TOTAL_COLLECTED_STARS") + m_iLevelWiseStars);
        m_iDisplayLocalCoins = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");
        m_iDispalyLocalStars = PlayerPrefs.GetInt("TOTAL_COLLECTED_STARS");
        Debug.Log("total coins after is" + PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS"));
        // Starts the counter easing in Update.
        m_bstarsAndCoinsState = true;
    }

    //added for ordercomplite animation
    IEnumerator CreateAnimatedCoinsorder()
    {
        // Spawns two copies of ordercoinadd 0.3 seconds apart; the final 2.3-second wait only ends
        // the coroutine.
        yield return new WaitForSeconds(0.3f);
        Instantiate(ordercoinadd);
        yield return new WaitForSeconds(0.3f);
        Instantiate(ordercoinadd);
        yield return new WaitForSeconds(2.3f);
    }

    IEnumerator Donebutton()
    {
        // 4.1 seconds after the done click, closes the clock flag, plays effect 11 on the object
        // named Soundhandler, stores GAME_WIN_STATE and picks a transition.
        yield return new WaitForSeconds(4.1f);
        m_bForOrderCompleteClock = false;
        GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(11);
        // Without level-up, transition type 1 is used below.
        if (m_bGameLavelUpState)
        {
            PlayerPrefs.SetString("GAME_WIN_STATE", "TRUE");
        }
        else
        {
            PlayerPrefs.SetString("GAME_WIN_STATE", "FALSE");
        }
        if (m_bGameLavelUpState)
        {
            print("\n======Ads IS Displaying On Level Finished StevenFace======");

            // With level-up, a full-screen ad request is sent and play is shut down before the
            // transition.
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, string.Empty);
            tray.GetComponent<Tray>().enabled = false;
            tools.GetComponent<Tools>().enabled = false;
            llevel1Scr.SetBoolValueForButtons(false);
            // Disabling this component stops its Update and OnGUI, so the face and top bar are no
            // longer drawn.
            enabled = false;
            // Stars restart from 0 for the next level.
            PlayerPrefs.SetInt("TOTAL_COLLECTED_STARS", 0);
            // Below level 7 type 4, from level 100 on type 3, otherwise type 2.
            if (m_iCurrentGameLevel < 7)
            {
                StartCoroutine(OnOrderButtonClick(4));
            }
            else if (m_iCurrentGameLevel >= 100)
            {
                Debug.Log("coins value before " + PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS"));
                // For level 100 and above, this level's stars are added onto the 0 just written.
                PlayerPrefs.SetInt("TOTAL_COLLECTED_STARS", PlayerPrefs.GetInt("TOTAL_COLLECTED_STARS") + m_iLevelWiseStars);
                StartCoroutine(OnOrderButtonClick(3));
                Debug.Log("coins value after " + PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS"));
            }
            else
            {
                Debug.Log("OnOrderButtonClick 2");
                StartCoroutine(OnOrderButtonClick(2));
            }
        }
        else
        {
            StartCoroutine(OnOrderButtonClick(1));
        }
        // Sent for every completed round, with or without level-up, after the transition coroutine
        // has been started.
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.GoogleAnalytics, "Level Completed :" + m_iCurrentGameLevel);
    }

    //added on order complit
    //for order botton animation
    IEnumerator orderbuttonanimation()
    {
        yield return new WaitForSeconds(0.5f);
    }

    /// <summary>
    /// Defers the transition to a coroutine, so it runs after a yield rather than inside the
    /// Donebutton call.
    /// </summary>
    IEnumerator OnOrderButtonClick(int SceneTransactionType)
    {
        print("AfterOrder Complite Button Click");
        yield return new WaitForSeconds(0f);
        GotoSceneChangeOnOrderButtonAction(SceneTransactionType);
    }

    /// <summary>
    /// Types 1 and 2 return to level selection, type 3 wipes progress and returns to the main menu,
    /// type 4 shows the level-complete popup.
    /// </summary>
    void GotoSceneChangeOnOrderButtonAction(int SceneTransactiontype)
    {
        // Stops gameplay and face drawing before the scene handler on the object named Main Camera
        // is asked to switch scenes.
        m_bForGameStart = false;
        llevel1Scr.SetAllValuesOfFirstLevelOnDone(false);
        if (SceneTransactiontype == 1) // ForFirst OrderCompliteButtonClick
        {
            // Types 1 and 2 make the same two calls.
            GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().setboolValueForLevelScene();
            GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().LoadLevelSelectionScene();
        }
        else if (SceneTransactiontype == 2) // forLastLevelCompileTransaction
        {
            GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().setboolValueForLevelScene();
            GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().LoadLevelSelectionScene();
        }
        else if (SceneTransactiontype == 3) //Reset Game From Scene 1 Last Level
        {
            // Type 3 keeps the ad-removal flag, coin total and bonus-coin time across
            // resetAllThePlayerPrefabe: they are read before the reset and written back after it,
            // so the order of these steps matters. Afterwards the level restarts at 1 with all
            // nine tools marked TRUE.
            bool bremovbool = false;
            if (PlayerPrefs.GetInt("REMOVE_ADS") == 1)
                bremovbool = true;
            else
                bremovbool = false;
            int icoins = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");
            string sfreeCoinTime = PlayerPrefs.GetString("BONUS_COINS_TIME");
            GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().setboolValueAtHomeButtonClick();
            GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().LoadMainMenuScene();
            GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().resetAllThePlayerPrefabe();
            if (bremovbool)
                PlayerPrefs.SetInt("REMOVE_ADS", 1);
            PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS", icoins);
            PlayerPrefs.SetString("BONUS_COINS_TIME", sfreeCoinTime);
            PlayerPrefs.SetInt("CURRENTGAMELEVELNO", 1);
            PlayerPrefs.SetString("TOOL1", "TRUE");
            PlayerPrefs.SetString("TOOL2", "TRUE");
            PlayerPrefs.SetString("TOOL3", "TRUE");
            PlayerPrefs.SetString("TOOL4", "TRUE");
            PlayerPrefs.SetString("TOOL5", "TRUE");
            PlayerPrefs.SetString("TOOL6", "TRUE");
            PlayerPrefs.SetString("TOOL7", "TRUE");
            PlayerPrefs.SetString("TOOL8", "TRUE");
            PlayerPrefs.SetString("TOOL9", "TRUE");
        }
        else if (SceneTransactiontype == 4) // Level Up
        {
            // Donebutton only sends type 4 below level 7, so this test repeats that condition.
            if (m_iCurrentGameLevel < 7)
            {
                Debug.Log(m_iCurrentGameLevel);
                PopUpScreenGO = (GameObject)Instantiate(LevelCompletePopUpGO);
                PopUpScreenGO.GetComponent<ScreenManager>().LoadScreen("LevelCompletPopUp");
            }
        }
    }

    /// <summary>
    /// Re-opens play after a popup closes: tray on, tools component left disabled, Level1 buttons
    /// on when the reference is set, and this component on so Update and OnGUI resume.
    /// </summary>
    public void enableAllTheGamePlayAfterLevelComplitation()
    {
        // Clears the static touch blocks that the done click set.
        Tray.PlusbuttonTouch = true;
        Tools.TouchfordoneButton = true;
        tray.GetComponent<Tray>().enabled = true;
        tools.GetComponent<Tools>().enabled = false;
        // Unity's object test reads false both before Start has fetched the reference and after
        // the Level1 object is destroyed.
        if (llevel1Scr)
            llevel1Scr.SetBoolValueForButtons(true);
        enabled = true;
    }

    /// <summary>
    /// Draws the purchase button at 280, 5.5 in layout units with the press-scaled size; a click
    /// acts only when mbplusbutton, m_bForOrderCompleteClock and m_bBuyStarAndCoins are all true,
    /// and then opens the coin purchase popup after a short delay.
    /// </summary>
    void SetButtonsForInAppPurchese()
    {

        // GUI.Button runs first, so the button is drawn and takes the click even when mbplusbutton
        // is false.
        if (GUI.Button(ResolutionHelper(new Rect(280f, 5.5f, tempscale.x, tempscale.y)), PlusRightTex, RightPlusStyle) && mbplusbutton)
        {
            if (!m_bForOrderCompleteClock)
            {
                return;
            }

            Debug.Log("For Right CoinsPurchese");

            if (!m_bBuyStarAndCoins)
                return;
            StartCoroutine(buttonanimatioforplus());
        }
    }

    IEnumerator WifiConnectionbutton()
    {
        // After a nominal delay, blocks play and shows the connection popup; this component stays
        // disabled until a caller enables it again.
        yield return new WaitForSeconds(0.05f);//delay nominal
        tray.GetComponent<Tray>().enabled = false;
        tools.GetComponent<Tools>().enabled = false;
        llevel1Scr.SetBoolValueForButtons(false);
        enabled = false;
        WifiConnectionPopupGo = (GameObject)Instantiate(WifiConnection);
    }

    IEnumerator buttonanimatioforplus()
    {
        print("plus button");
        // After the same delay, shuts down tray, tools, Level1 buttons and this component before
        // opening the purchase screen.
        yield return new WaitForSeconds(0.05f);
        tray.GetComponent<Tray>().enabled = false;
        tools.GetComponent<Tools>().enabled = false;
        llevel1Scr.SetBoolValueForButtons(false);
        enabled = false;
        // Item type 2 is stored for the purchase screen to read.
        PlayerPrefs.SetInt("BUY_ITEM_TYPE", 2);
        BuyCoinPopupGo = (GameObject)Instantiate(BuyCoinsGO);
        BuyCoinPopupGo.GetComponent<ScreenManager>().LoadScreen("CoinsBuy");
    }

    /// <summary>
    /// Callback with the result of a connection check: the exact string true opens the purchase
    /// popup and any other value the connection popup.
    /// </summary>
    public void netstatus(eEXTERNAL_REQ_TYPE eRequestType, string strRequestedData, string nStatus)
    {
        print("net checking");
        if (nStatus == "true")
        {
            StartCoroutine(buttonanimatioforplus());

        }
        else
        {

            StartCoroutine(WifiConnectionbutton());
        }
    }

    /// <summary>
    /// Toggles play around purchase screens; the tools component ends up disabled in both branches.
    /// </summary>
    public void SetGamePlayAssetsAtBuyTime(bool boolval)
    {
        if (boolval)
        {
            tray.GetComponent<Tray>().enabled = true;
            tools.GetComponent<Tools>().enabled = false;
            llevel1Scr.SetBoolValueForButtons(true);
            enabled = true;
        }
        else
        {
            tray.GetComponent<Tray>().enabled = false;
            tools.GetComponent<Tools>().enabled = false;
            llevel1Scr.SetBoolValueForButtons(false);
            enabled = false;
        }
    }

    /// <summary>
    /// Draws all sixteen teeth with their own tints; a zero-size rect left by a fallen tooth draws
    /// nothing.
    /// </summary>
    void SetTeethColorFromOnGui()
    {
        GUI.color = teethNoColor[0];
        GUI.DrawTexture(ResolutionHelper(teethRect1), teeth1);

        GUI.color = teethNoColor[1];
        GUI.DrawTexture(ResolutionHelper(teethRect2), teeth2);

        GUI.color = teethNoColor[2];
        GUI.DrawTexture(ResolutionHelper(teethRect3), teeth3);

        GUI.color = teethNoColor[3];
        GUI.DrawTexture(ResolutionHelper(teethRect4), teeth4);

        GUI.color = teethNoColor[4];
        GUI.DrawTexture(ResolutionHelper(teethRect5), teeth5);

        GUI.color = teethNoColor[5];
        GUI.DrawTexture(ResolutionHelper(teethRect6), teeth6);

        GUI.color = teethNoColor[6];
        GUI.DrawTexture(ResolutionHelper(teethRect7), teeth7);

        GUI.color = teethNoColor[7];
        GUI.DrawTexture(ResolutionHelper(teethRect8), teeth8);

        GUI.color = teethNoColor[8];
        GUI.DrawTexture(ResolutionHelper(teethRect9), teeth9);

        GUI.color = teethNoColor[9];
        GUI.DrawTexture(ResolutionHelper(teethRect10), teeth10);

        GUI.color = teethNoColor[10];
        GUI.DrawTexture(ResolutionHelper(teethRect11), teeth11);

        GUI.color = teethNoColor[11];
        GUI.DrawTexture(ResolutionHelper(teethRect12), teeth12);

        GUI.color = teethNoColor[12];
        GUI.DrawTexture(ResolutionHelper(teethRect13), teeth13);

        GUI.color = teethNoColor[13];
        GUI.DrawTexture(ResolutionHelper(teethRect14), teeth14);

        GUI.color = teethNoColor[14];
        GUI.DrawTexture(ResolutionHelper(teethRect15), teeth15);

        GUI.color = teethNoColor[15];
        GUI.DrawTexture(ResolutionHelper(teethRect16), teeth16);
    }
    /// <summary>
    /// Only flagged holes are drawn, so a cleared hole disappears at once.
    /// </summary>
    void SetHolesFromGui()
    {
        for (int i = 0; i < 16; i++)
        {
            if (m_bHolesOnTeeth[i])
            {
                GUI.color = m_CHoles[i];
                GUI.DrawTexture(ResolutionHelper(m_RHoles[i]), m_T2DHoles[i]);
            }
        }
    }
    /// <summary>
    /// Only flagged terters are drawn, each with its fading tint.
    /// </summary>
    void SetTertersFromGui() 
    {
        for (int i = 0; i < 16; i++)
        {
            if (m_bTerterOnTeeth[i])
            {
                GUI.color = m_CTerters[i];
                GUI.DrawTexture(ResolutionHelper(m_RTerter[i]), m_T2dTerter[i]);
            }
        }

    }
    /// <summary>
    /// Derts are drawn at their live rects, so a falling dert is seen moving down.
    /// </summary>
    void SetDertsFromGui()
    {
        for (int i = 0; i < 16; i++)
        {
            if (m_bDertsOnteeth[i])
            {
                GUI.color = m_CDerts[i];
                GUI.DrawTexture(ResolutionHelper(m_RDerts[i]), m_T2DDerts[i]);
            }
        }
    }
    /// <summary>
    /// In diamond mode draws the empty-place overlay with its fading tint, then each placed diamond
    /// over its tooth rect.
    /// </summary>
    public void changeteethdecoration(int type)
    {
        if (m_SetDimondsTag != 0)
        {

            // Diamonds are drawn with this same GUI.color, so they share the overlay's alpha as it
            // fades.
            GUI.color = m_cEmptyWhite;
            GUI.DrawTexture(ResolutionHelper(m_REmpty), m_TEmptyTxt);

            if (m_bdimondDisp[0])
            {
                GUI.DrawTexture(ResolutionHelper(teethRect1), _Dimonds[m_iDimondNo[0]]);
            }

            if (m_bdimondDisp[1])
            {
                GUI.DrawTexture(ResolutionHelper(teethRect2), _Dimonds[m_iDimondNo[1]]);
            }

            if (m_bdimondDisp[2])
            {
                GUI.DrawTexture(ResolutionHelper(teethRect3), _Dimonds[m_iDimondNo[2]]);
            }

            if (m_bdimondDisp[3])
            {
                GUI.DrawTexture(ResolutionHelper(teethRect4), _Dimonds[m_iDimondNo[3]]);
            }

            if (m_bdimondDisp[4])
            {
                GUI.DrawTexture(ResolutionHelper(teethRect5), _Dimonds[m_iDimondNo[4]]);
            }

            if (m_bdimondDisp[5])
            {
                GUI.DrawTexture(ResolutionHelper(teethRect6), _Dimonds[m_iDimondNo[5]]);
            }

            if (m_bdimondDisp[6])
            {
                GUI.DrawTexture(ResolutionHelper(teethRect7), _Dimonds[m_iDimondNo[6]]);
            }

            if (m_bdimondDisp[7])
            {
                GUI.DrawTexture(ResolutionHelper(teethRect8), _Dimonds[m_iDimondNo[7]]);
            }

            if (m_bdimondDisp[8])
            {
                GUI.DrawTexture(ResolutionHelper(teethRect9), _Dimonds[m_iDimondNo[8]]);
            }

            if (m_bdimondDisp[9])
            {
                GUI.DrawTexture(ResolutionHelper(teethRect10), _Dimonds[m_iDimondNo[9]]);
            }

            if (m_bdimondDisp[10])
            {
                GUI.DrawTexture(ResolutionHelper(teethRect11), _Dimonds[m_iDimondNo[10]]);
            }

            if (m_bdimondDisp[11])
            {
                GUI.DrawTexture(ResolutionHelper(teethRect12), _Dimonds[m_iDimondNo[11]]);
            }

            if (m_bdimondDisp[12])
            {
                GUI.DrawTexture(ResolutionHelper(teethRect13), _Dimonds[m_iDimondNo[12]]);
            }

            if (m_bdimondDisp[13])
            {
                GUI.DrawTexture(ResolutionHelper(teethRect14), _Dimonds[m_iDimondNo[13]]);
            }

            if (m_bdimondDisp[14])
            {
                GUI.DrawTexture(ResolutionHelper(teethRect15), _Dimonds[m_iDimondNo[14]]);
            }

            if (m_bdimondDisp[15])
            {
                GUI.DrawTexture(ResolutionHelper(teethRect16), _Dimonds[m_iDimondNo[15]]);
            }
        }
    }
    /// <summary>
    /// Until the round is won, marks each parsed problem complete unless some tooth still carries
    /// its flag: derts by touch state, terters, yellow teeth, holes and black teeth by presence.
    /// When all are complete and m_waterFillingValue is above 275, it sets the win, marks this
    /// patient treated and decides on a level-up.
    /// </summary>
    void CheckLevelComplitionState()
    {
        if (!m_bGameWinState)
        {
            // Allocated every frame with one entry per record; with an empty list the count
            // matches at 0, so only the water decides.
            bool[] bComplite = new bool[m_arrxmldata.Count];
            for (int i = 0; i < m_arrxmldata.Count; i++) // For Initialising
            {
                bComplite[i] = true;
            }

            for (int i = 0; i < m_arrxmldata.Count; i++)
            {
                if (m_arrxmldata.Count >= i + 1)
                {
                    GameObject completeLcheckGo = (GameObject)m_arrxmldata[i];
                    GPStoreXmlData compLCheck = completeLcheckGo.GetComponent<GPStoreXmlData>();
                    int iLCProblemTypeVlaue = compLCheck.GetProblemTypeValue();
                    if (iLCProblemTypeVlaue == 1) // for Dert
                    {

                        bool bgetout = false;
                        // Stops at the first flagged tooth, since one is enough to keep the
                        // problem open.
                        for (int j = 0; j < 16 && !bgetout; j++)
                        {
                            if (m_bdertsTouchState[j])
                            {
                                bComplite[i] = false;
                                bgetout = true;
                            }
                            else { }
                        }
                    }
                    else if (iLCProblemTypeVlaue == 2) // for Terter
                    {
                        bool bgetout = false;
                        for (int k = 0; k < 16 && !bgetout; k++)
                        {
                            if (m_bTerterOnTeeth[k])
                            {
                                bComplite[i] = false;
                                bgetout = true;
                            }
                            else { }
                        }
                    }
                    else if (iLCProblemTypeVlaue == 3) // for yellow tooth
                    {
                        bool bgetout = false;
                        for (int k = 0; k < 16 && !bgetout; k++)
                        {
                            if (m_bYellowTeeth[k])
                            {
                                bComplite[i] = false;
                                bgetout = true;
                            }
                            else { }
                        }
                    }
                    else if (iLCProblemTypeVlaue == 4) // for Holes
                    {
                        bool bgetout = false;
                        for (int k = 0; k < 16 && !bgetout; k++)
                        {
                            if (m_bHolesOnTeeth[k])
                            {
                                bComplite[i] = false;
                                bgetout = true;
                            }
                            else { }
                        }
                    }
                    else if (iLCProblemTypeVlaue == 5) // for Black Teeth
                    {
                        bool bgetout = false;
                        for (int k = 0; k < 16 && !bgetout; k++)
                        {
                            if (m_bBlackTeeth[k])
                            {
                                bComplite[i] = false;
                                bgetout = true;
                            }
                            else { }
                        }
                    }
                }
            }

            // Counts completed records so the total can be compared with the record count.
            int ittotalcounter = 0;
            for (int i = 0; i < m_arrxmldata.Count; i++)
            {
                if (bComplite[i])
                {
                    ittotalcounter = ittotalcounter + 1;
                }
                else { }
            }

            // Example: two records both complete and water at 278 win; the same records with water
            // at 275 do not.
            if (ittotalcounter == m_arrxmldata.Count && m_waterFillingValue > 275)
            {
                m_bGameWinState = true;
                llevel1Scr.SetBoolValueForButtons(false);

                // Example key for level 3, patient 2: LEVEL_NO:3PATIENT_NO:2TREATED_BOOL.
                string sGameLevelNoKey = "LEVEL_NO:" + m_iCurrentGameLevel
                 + "PATIENT_NO:" + m_iCurrentPatient + "TREATED_BOOL";

                PlayerPrefs.SetString(sGameLevelNoKey, "TRUE");

                int iTotalPatientInTheLevel = PlayerPrefs.GetInt("TOTAL_PATIENT_IN_LEVEL");
                print("******After Level Compleate Stars And Coins Value is Increased****** COINS = " + m_iLevelWiseCoins + " Stars = " + m_iLevelWiseStars + "TotalPatientValue = " + iTotalPatientInTheLevel);

                // Collecting All Patients Bool Values For Checking the level Completion but hing Behind Up
                bool bisAnyPatientUntreated = false;
                // Stops at the first patient not marked TRUE; with TOTAL_PATIENT_IN_LEVEL at 0 or
                // unset, the loop never runs and every patient counts as treated.
                for (int k = 0; k < iTotalPatientInTheLevel && !bisAnyPatientUntreated; k++)
                {
                    string sLevelNoPatientNoKey = "LEVEL_NO:" + m_iCurrentGameLevel + "PATIENT_NO:" + (k + 1) + "TREATED_BOOL";
                    if (PlayerPrefs.GetString(sLevelNoPatientNoKey) == "TRUE")
                    {

                    }
                    else
                    {
                        bisAnyPatientUntreated = true;
                    }
                    print("After Treated PatientBool Value = " + PlayerPrefs.GetString(sLevelNoPatientNoKey));
                }
                // End collecting All the BoolValues For checking Level Complition;

                if (PlayerPrefs.GetInt("LEVEL" + m_iCurrentGameLevel.ToString() + "STARCOUNT") < PlayerPrefs.GetInt("TOTAL_COLLECTED_STARS"))
                {
                    // Level-up by stars: when the stored total exceeds the level's star count, the
                    // count is spent and the level raised. Example: a target of 10 with 12 stored
                    // stars leaves 2. An equal total does not qualify here, but the patient branch
                    // below can still raise the level.
                    PlayerPrefs.SetInt("TOTAL_COLLECTED_STARS", PlayerPrefs.GetInt("TOTAL_COLLECTED_STARS") - PlayerPrefs.GetInt("LEVEL" + m_iCurrentGameLevel.ToString() + "STARCOUNT"));
                    PlayerPrefs.SetInt("CURRENTGAMELEVELNO", m_iCurrentGameLevel + 1);
                    m_bGameLavelUpState = true;
                }
                else if (!bisAnyPatientUntreated)
                {
                    // Level-up by having treated every patient of the level, when stars were not
                    // enough.
                    print("=======levelUpState Is True From finish All The Levels========");
                    PlayerPrefs.SetInt("CURRENTGAMELEVELNO", m_iCurrentGameLevel + 1);
                    m_bGameLavelUpState = true;
                }
                //For After Selection
                llevel1Scr.SetBoolValueForActivationOfColorAndDecorationButtons(true);
            }
            else
            {

            }
        }
        else
        {

        }
    }

    /// <summary>
    /// Undoes a win before a retry: resets this patient's treated key and takes this level's coins
    /// and stars off the stored totals.
    /// </summary>
    public void SetGameCompliteBoolValueOnRetry()
    {
        if (m_bGameWinState)
        {
            string sGameLevelNoKey = "LEVEL_NO:" + m_iCurrentGameLevel
            + "PATIENT_NO:" + m_iCurrentPatient + "TREATED_BOOL";
            PlayerPrefs.SetString(sGameLevelNoKey, "FALSE");

            PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS", PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS") - m_iLevelWiseCoins);
            PlayerPrefs.SetInt("TOTAL_COLLECTED_STARS", PlayerPrefs.GetInt("TOTAL_COLLECTED_STARS") - m_iLevelWiseStars);
        }
        // Written in every case, which also reverses a level raise made by the win check.
        PlayerPrefs.SetInt("CURRENTGAMELEVELNO", m_iCurrentGameLevel);// ***Store CurrentLevelNoBack***
    }


    /// <summary>
    /// Stores one parsed problem as a new Gpstorexml clone holding its type, sixteen tooth values
    /// and device number; records keep their arrival order, and the first one decides the tool set
    /// during setup.
    /// </summary>
    public void ReceiveDataFromXmlForGamePlay(int probId, int tNo1, int tNo2, int tNo3, int tNo4, int tNo5, int tNo6, int tNo7, int tNo8, int tNo9, int tNo10, int tNo11, int tNo12, int tNo13, int tNo14, int tNo15, int tNo16, int deviceNo)
    {
        GameObject problemGO = Instantiate(Gpstorexml) as GameObject;
        problemGO.GetComponent<GPStoreXmlData>().SetAllTheXmlData(probId, tNo1, tNo2, tNo3, tNo4, tNo5, tNo6, tNo7, tNo8, tNo9, tNo10, tNo11, tNo12, tNo13, tNo14, tNo15, tNo16, deviceNo);
        // The list is what setup and the win check iterate, so it must be filled before Start
        // calls the problem setup.
        m_arrxmldata.Add(problemGO);
    }
    /// <summary>
    /// Maps a rect from the 320 by 480 layout to the current screen by scaling x and width by
    /// Screen.width / 320 and y and height by Screen.height / 480.
    /// </summary>
    private Rect ResolutionHelper(Rect rect)
    {
        // Example: on a 640 by 960 screen, 288, -2, 30, 30 becomes 576, -4, 60, 60. The factors
        // are recomputed on every call, so rects scaled each frame follow a change of screen size
        // at once.
        widthFactor = Screen.width / 320f;
        heightFactor = Screen.height / 480f;

        return new Rect(rect.x * widthFactor, rect.y * heightFactor,
                        rect.width * widthFactor, rect.height * heightFactor);
    }
}

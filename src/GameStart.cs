/*
 * Builds both scenes in code and starts the engine on them. Main calls Boot, and Boot passes the
 * two builders to Engine.Boot, which runs the loading-scene builder at once and keeps the
 * game-scene builder until level 1 is loaded. BuildGameScene makes every object first and then
 * links the scripts' fields to each other, so most builders take the objects they link to as
 * arguments. The three static fields carry shared objects into the helpers, so BuildGameScene must
 * set them before any other builder runs. Every texture, clip and font is a new, blank object that
 * carries only the name passed to it.
 */
using UnityEngine;
using System;
using System.IO;
using Headless;

/// <summary>
/// The game's start. Unity built the two scenes from scene files and prefabs, which are not here, so
/// they are built in code: scene 0 (the loading scene) and scene 1 (everything the scripts find by
/// name, hold as a field, instantiate or load as a screen), with blank placeholder textures, clips
/// and fonts, and rects in the 320x480 design space the scripts scale from. Prefabs are kept under an
/// inactive holder, so Find does not see them and Instantiate copies them. The scenes are handed to
/// the engine stand-in, and the player runs them on standard input.
/// </summary>
public static class GameStart
{
	/// <summary>
	/// Inactive holder that Prefab parents to. It is null until BuildGameScene sets it, and while
	/// it is null, Prefab makes a scene root instead.
	/// </summary>
	static GameObject s_prefabs;
	/// <summary>
	/// The empty "FirstLevel1" prefab. The main ScreenManager lists this one object, and so does
	/// every help manager, as its second screen.
	/// </summary>
	static GameObject s_blankLevel;
	/// <summary>
	/// The "Coinadd" prefab. BuildVideoPopUp gives it to both popups through their Coinadd field,
	/// and BuildFirstLevel gives it to StevenFace.ordercoinadd.
	/// </summary>
	static GameObject s_coin;

	public static void Main(string[] args)
	{
		// Boot builds only the loading scene. The game scene is built later, when the engine loads
		// level 1.
		Boot();
		// Player reads standard input until it ends and writes to standard output.
		new Player(Console.Out).Run(Console.In);
	}

	public static void Boot()
	{
		// The position of a builder in this list is its level index, so BuildLoadingScene is level
		// 0 and BuildGameScene is level 1. Engine.Boot resets the engine state before it runs
		// level 0.
		Engine.Boot(BuildLoadingScene, BuildGameScene);
	}

	static void BuildLoadingScene()
	{
		// Picture takes the texture from the object's name. The centre (160, 240) and size 320x480
		// cover the whole design screen.
		Picture("Splash", null, 160, 240, 320, 480);
		Make("LoadingScene", null).AddComponent<LoadingScene>();
	}

	static void BuildGameScene()
	{
		// These three fields are set before anything else because the builders below read them.
		// Prefab parents to s_prefabs, HelpManager lists s_blankLevel, and BuildVideoPopUp and
		// BuildFirstLevel hand out s_coin.
		s_prefabs = Make("Prefabs", null);
		s_prefabs.SetActive(false);
		s_blankLevel = Prefab("FirstLevel1");
		s_coin = Prefab("Coinadd");
		// Place with centre (0, 0) gives position (0, 1), the top-left corner of the screen, at
		// 24x24 design pixels.
		Place(s_coin.AddComponent<GUITexture>().gameObject, 0, 0, 24, 24);
		s_coin.AddComponent<vunglecoinadd>();

		//----camera: scene switching, back key, patient faces, screen fitting----
		GameObject cameraGO = Make("Main Camera", null);
		cameraGO.AddComponent<Camera>();
		GameSceneHandelor handelor = cameraGO.AddComponent<GameSceneHandelor>();
		cameraGO.AddComponent<wp8backbtnImp>();
		Changetexture faces = cameraGO.AddComponent<Changetexture>();
		// Each array holds 15 textures, named "face 1" to "face 15" and so on. The count 15 recurs
		// in LevelSelection's two style arrays and in face.m_RfaceRect.
		faces.selected_PatientTexture = Textures("face", 15);
		faces.image_Righteye = Textures("right eye", 15);
		faces.image_Lefteye = Textures("left eye", 15);
		faces.image_Righteyebrow = Textures("right eyebrow", 15);
		faces.image_Lefteyebrow = Textures("left eyebrow", 15);
		cameraGO.AddComponent<ResizingViewport>();

		//----sounds and the loading overlay----
		GameObject music = Make("BackgroundMusic", null);
		music.AddComponent<AudioSource>();
		music.AddComponent<bgsound>().background = Clip("background music");
		soundmanager sounds = Make("SoundManager", null).AddComponent<soundmanager>();
		sounds.buttonClick_sound = Clip("button click");
		sounds.Arrow_click_sound = Clip("arrow click");
		sounds.item_select_sound = Clip("item select");
		sounds.item_placement_sound = Clip("item placement");
		GameObject soundhandler = Make("Soundhandler", null);
		soundhandler.AddComponent<AudioSource>();
		// A sound's index is its position in this array, so keep the order: 0 is "button", 11 is
		// "order complete" and 13 is "tool pick".
		soundhandler.AddComponent<SoundhadlerScr>().m_arrsound = new AudioClip[] {
			Clip("button"), Clip("water fill"), Clip("water drain"), Clip("dirt fall"), Clip("tartar scrape"),
			Clip("tooth fall"), Clip("hole fill"), Clip("whiten"), Clip("effect 8"), Clip("effect 9"),
			Clip("effect 10"), Clip("order complete"), Clip("effect 12"), Clip("tool pick") };
		GameObject loadingPage = Make("LoadingPage", null);
		LoadingPageScr loading = loadingPage.AddComponent<LoadingPageScr>();
		loading.LoadingBgTexture = Tex("loading background");
		loading.LoadingCircleTexture = Tex("loading circle");
		loading.LoadingTxtStyle = new GUIStyle();

		// The ScreenManager on this object is added only near the end, once its screens exist.
		// Until then the bare object is passed to BuildFirstLevel and BuildInAppPurchese as a
		// reference.
		GameObject subscreenManager = Make("subscreen manager", null);
		GameObject colorScreen = BuildColorScreen();
		GameObject decorationScreen = BuildDecorationScreen();
		GameObject screenManager = Make("ScreenManager", null);
		GameObject mainPage = BuildMainPage(cameraGO, soundhandler);
		GameObject levelSelection = BuildLevelSelection(soundhandler);
		GameObject firstLevel1 = BuildFirstLevel(loadingPage, soundhandler, mainPage, subscreenManager);
		// This relies on BuildFirstLevel making a child named exactly "stevenface". With any other
		// name, FindChild gives nothing and reading .gameObject throws, which stops the scene
		// build.
		GameObject stevenfaceGO = firstLevel1.transform.FindChild("stevenface").gameObject;

		GameObject gpReader = Make("GPStoreXmlData", null);
		// Kept inactive, like the timer, the level data reader and LevelSelection.
		// GameSceneHandelor receives all of these at the end.
		gpReader.SetActive(false);
		GPwritingXmlReader gpXml = gpReader.AddComponent<GPwritingXmlReader>();
		gpXml.StevenFaceGO = stevenfaceGO;
		// Data reads Data/gameplay.xml beside the executable while the scene is being built.
		gpXml._arrLevelconditiondata = new TextAsset[] { Data("gameplay") };
		// The StevenFace component already exists, but these links wait until here because
		// gpReader could only be made once stevenfaceGO was known.
		StevenFace face = stevenfaceGO.GetComponent<StevenFace>();
		face.GpXmlreader = gpReader;
		face.colorGO = colorScreen;
		face.DecorationGO = decorationScreen;

		// Built after the face exists because the purchase script needs both stevenfaceGO and the
		// subscreen manager.
		GameObject inApp = BuildInAppPurchese(stevenfaceGO, subscreenManager);

		//----screens----
		subscreenManager.AddComponent<ScreenManager>()._screens = new GameObject[] {
			colorScreen, decorationScreen, BuildCoinsBuyScreen(), BuildLevelCompleteScreen() };
		// ChartSelectionscript serves two screens, "ChartSelection" and "level1". s_blankLevel
		// enters this list under its name FirstLevel1, and it is the same object that every help
		// manager lists.
		screenManager.AddComponent<ScreenManager>()._screens = new GameObject[] {
			BuildTwoButtonScreen<level1script>("MainMenu", "Play", "Moregames"),
			BuildLevalSelectionScreen(),
			BuildCharactorScreen(Prefab("manager")),
			BuildTwoButtonScreen<ChartSelectionscript>("ChartSelection", "Play", "Moregames"),
			BuildTwoButtonScreen<ChartSelectionscript>("level1", "Play", "Moregames"),
			s_blankLevel,
			BuildTwoButtonScreen<GlobalBuyPopUpScr>("GlobalBuyPopUp", "BuyBtn", "CancleBtn") };

		// GameSceneHandelor holds every top-level object of the scene.
		handelor.ScreenManager_1 = screenManager;
		handelor.mainPage = mainPage;
		handelor.LoadingSceneGO = loadingPage;
		handelor.FirstLevel1 = firstLevel1;
		handelor.GPStoreXmlDataGO = gpReader;
		handelor.InAppPurcheseGO = inApp;
		handelor.stevenfaceGO = stevenfaceGO;
		handelor.LevelSelectionSceneGO = levelSelection;
		// TimerGO and WritingXmlReaderGO are read back from LevelSelection, so BuildLevelSelection
		// must have filled m_systemTimer and Xmlreader.
		handelor.TimerGO = levelSelection.GetComponent<LevelSelection>().m_systemTimer;
		handelor.WritingXmlReaderGO = levelSelection.GetComponent<LevelSelection>().Xmlreader;
	}

	//----main menu: bonus coins, play, settings, more games, reset, remove ads----
	static GameObject BuildMainPage(GameObject cameraGO, GameObject soundhandler)
	{
		GameObject mainPage = Make("Mainpage", null);
		Mainpagescript menu = mainPage.AddComponent<Mainpagescript>();
		// Pictures that go into no field only show their texture.
		Picture("MenuBg", mainPage, 160, 240, 320, 480);
		Picture("CoinIcon", mainPage, 205, 40, 24, 24);
		// Starts empty; the menu writes the coin count into it.
		menu.TotalCoinCountTxt = ResizedText("TotalCoinCountTxt", mainPage, 225, 40, "");
		menu.BonusCoinsBaseBtn = Item<GUIItem>("BonusCoinsBaseBtn", mainPage, menu, 60, 60, 90, 50).gameObject;
		// The animation's target is the button's own object.
		menu.BonusCoinsBaseBtn.AddComponent<ButtonAnimation1>().gameObj = menu.BonusCoinsBaseBtn;
		menu.BonusCoin = Picture("BonusCoin", mainPage, 120, 60, 24, 24);
		menu.BonusCoin.AddComponent<coinRotate>();
		menu.BonusText = ResizedText("BonusText", mainPage, 60, 40, "Bonus");
		menu.BonusTimeTxt = ResizedText("BonusTimeTxt", mainPage, 60, 80, "");
		menu._playbutton = Item<GUIItem>("Play", mainPage, menu, 160, 240, 120, 60).gameObject;
		// The Settings button is kept in no field. It reaches the menu only through its
		// _itemsManager.
		Item<GUIItem>("Settings", mainPage, menu, 50, 420, 56, 56);
		menu.more = Item<GUIItem>("More", mainPage, menu, 120, 420, 56, 56).gameObject;
		menu._restartButton = Item<GUIItem>("GameRestart", mainPage, menu, 190, 420, 56, 56).gameObject;
		menu._removeAdsbutton = Item<GUIItem>("RemoveAdsBtn", mainPage, menu, 260, 420, 56, 56).gameObject;
		// The reset confirmation, with its text and its Yes and No buttons, lies over the middle
		// of the menu at (160, 300), 260x140.
		menu.ResetBaseGO = Picture("ResetBase", mainPage, 160, 300, 260, 140);
		menu.WantToResetTxtGO = ResizedText("WantToResetTxt", mainPage, 160, 270, "Reset the game?");
		menu.YesBtnGO = Item<GUIItem>("YesBtn", mainPage, menu, 110, 330, 70, 40).gameObject;
		menu.NoBtnGO = Item<GUIItem>("NoBtn", mainPage, menu, 210, 330, 70, 40).gameObject;
		menu.buttonclip = Clip("button");
		menu.Soundhandler = soundhandler;
		menu.GameSceneHandelor = cameraGO;
		menu._SettingsPrefab = BuildSettings();
		menu.m_GObonusCoinAnim = Prefab("BonusCoinAnim");
		// Like the coin prefab, this is 24x24 at the top-left corner.
		Place(menu.m_GObonusCoinAnim.AddComponent<GUITexture>().gameObject, 0, 0, 24, 24);
		menu.m_GObonusCoinAnim.AddComponent<bonuscoinaddinganimation>();

		// This popup is an inactive scene root, not a prefab copy. BuildVideoPopUp fills its
		// script's fields.
		GameObject popUp = Make("VideoAdsPopUp", null);
		popUp.SetActive(false);
		VideoAdsPopUpManager videoAds = popUp.AddComponent<VideoAdsPopUpManager>();
		BuildVideoPopUp(popUp, videoAds);
		videoAds.g_MenuBtnManager = menu;
		videoAds.Mainmenuobject = mainPage;
		// The popup and the menu share one GUIText object, so both show the same coin count.
		videoAds.TotalCoinCountTxt = menu.TotalCoinCountTxt;
		videoAds.play = menu._playbutton;
		menu.g_VideoAdsPopUp = popUp;
		return mainPage;
	}

	static GameObject BuildSettings()
	{
		GameObject settings = Prefab("Settings");
		SeetngDemo demo = settings.AddComponent<SeetngDemo>();
		Picture("SettingsBg", settings, 160, 240, 320, 480);
		demo._OptOutOn = Item<GUIItem>("OptoutOn", settings, demo, 160, 150, 140, 50).gameObject;
		// OptoutOn and OptoutOFF share the same rect, 140x50 at (160, 150).
		demo._OptOutoff = Item<GUIItem>("OptoutOFF", settings, demo, 160, 150, 140, 50).gameObject;
		demo._Close = Item<GUIItem>("BackToScreen", settings, demo, 160, 330, 120, 40).gameObject;
		return settings;
	}

	// The curtain popup of the menu's bonus and of the coin shop: both have the same parts.
	static void BuildVideoPopUp(GameObject popUp, GUIItemsManager manager)
	{
		// Each part is made from its name and handed to the manager by name in the SetFields call
		// at the end. bgSmall, left and right go in as GUITexture components and the rest as
		// GameObjects, so the target fields must have those types, or SetValue throws.
		GameObject bg = Picture("PopUpBG", popUp, 160, 240, 320, 480);
		GUITexture bgSmall = Picture("PopUpBGSmall", popUp, 160, 240, 260, 300).guiTexture;
		// The two curtains are 160 wide, centred at x 80 and x 240, so together they cover x 0 to
		// 320.
		GUITexture left = Picture("LeftScreen", popUp, 80, 240, 160, 480).guiTexture;
		GUITexture right = Picture("RightScreen", popUp, 240, 240, 160, 480).guiTexture;
		// WatchVideo and AfterVideo are plain groups with no texture. The buttons and texts of
		// each state are their children.
		GameObject watch = Make("WatchVideo", popUp);
		Item<GUIItem>("WatchVideoBtn", watch, manager, 160, 300, 140, 50);
		GameObject bonusFor = Text("CoincountForBouns", watch, 160, 200, "");
		GameObject after = Make("AfterVideo", popUp);
		Item<GUIItem>("ClaimBonusBtn", after, manager, 160, 300, 140, 50);
		Item<GUIItem>("aftrcloseBtn", after, manager, 160, 360, 100, 40);
		GameObject gotText = Text("bonusCoinCount", after, 160, 200, "");
		GameObject gotCoins = Text("BounsCoinCount1", after, 160, 230, "");
		Item<GUIItem>("closeBtn", popUp, manager, 250, 120, 40, 40);
		GameObject coinBase = Picture("Total CoinBase", popUp, 160, 90, 120, 30);
		// A child of the coin base, placed in screen coordinates like every other element.
		GameObject total = Text("Total CoinCount", coinBase, 160, 90, "");
		// Both popup scripts have these fields under the same names.
		SetFields(manager, "g_PopUp_BG", bg, "g_PopUp_BG_small", bgSmall, "g_LeftScreen", left, "g_RightScreen", right,
		          "g_WatchVideoObj", watch, "g_AfterVideoObj", after, "TotalCoinCount", total,
		          "bonusCoinCount", gotText, "BounsCoinCount1", gotCoins, "CoincountForBouns", bonusFor, "Coinadd", s_coin);
	}

	//----level selection with its timer and level data reader----
	static GameObject BuildLevelSelection(GameObject soundhandler)
	{
		// The LevelSelection object, the timer and the level data reader are all inactive roots.
		// The reader keeps a link back to LevelSelection.
		GameObject levelSelectionGO = Make("LevelSelection", null);
		levelSelectionGO.SetActive(false);
		GameObject timer = Make("Timer", null);
		timer.SetActive(false);
		timer.AddComponent<DataMasterTimer>();
		GameObject reader = Make("WritingXmlReader", null);
		reader.SetActive(false);
		writingXmlReader xml = reader.AddComponent<writingXmlReader>();
		xml.LevelSelectionGO = levelSelectionGO;
		// Reads Data/levels.xml beside the executable.
		xml._arrLeveldata = new TextAsset[] { Data("levels") };

		LevelSelection levelSelection = levelSelectionGO.AddComponent<LevelSelection>();
		levelSelection.progressBarEmpty = Tex("progress empty");
		levelSelection.progressBarFull = Tex("progress full");
		levelSelection.Soundhandler = soundhandler;
		levelSelection.SelectPatientStyle = new GUIStyle();
		levelSelection.bgTexture = Tex("level selection background");
		levelSelection.StarTexture = Tex("star");
		levelSelection.CoinTexture = Tex("coin");
		levelSelection.ClockImageTexture = Tex("clock");
		// One style per patient, 15, to match the 15 faces.
		levelSelection.PatientbtnStyle = Styles(15);
		levelSelection.PatientPhotoStyle = Styles(15);
		levelSelection.deleteTxtStyle = new GUIStyle();
		levelSelection.playTxtStyle = new GUIStyle();
		levelSelection.HomeTxtStyle = new GUIStyle();
		levelSelection.m_systemTimer = timer;
		levelSelection.Xmlreader = reader;
		levelSelection.storexml = Prefab("StoreXmlData");
		// StoreXmlData is added to the prefab, so every copy of it carries the script.
		levelSelection.storexml.AddComponent<StoreXmlData>();
		levelSelection.gothic = FontNamed("gothic");
		levelSelection.normal = FontNamed("normal");
		return levelSelectionGO;
	}

	//----play: buttons, chair, the tool tray, the second tray and the patient's face----
	static GameObject BuildFirstLevel(GameObject loadingPage, GameObject soundhandler, GameObject mainPage, GameObject subscreenManager)
	{
		GameObject firstLevel1 = Make("FirstLevel1", null);
		firstLevel1.SetActive(false);
		// Level1, Tray and Tools share this one object. Tools starts disabled.
		Level1 level1 = firstLevel1.AddComponent<Level1>();
		Tray tray = firstLevel1.AddComponent<Tray>();
		Tools tools = firstLevel1.AddComponent<Tools>();
		tools.enabled = false;
		level1.BgGo = Picture("Bg", firstLevel1, 160, 240, 320, 480);
		level1.ChairGo = Picture("Chair", firstLevel1, 160, 240, 300, 300);
		level1.HomeBtn = Item<GUIItem>("Home", firstLevel1, level1, 25, 65, 40, 40).gameObject;
		level1.RestartBtn = Item<GUIItem>("ReturnButton", firstLevel1, level1, 295, 65, 40, 40).gameObject;
		level1.ForWardBtn = Item<GUIItem>("Forword", firstLevel1, level1, 290, 330, 50, 40).gameObject;
		level1.BackWardBtn = Item<GUIItem>("Back", firstLevel1, level1, 30, 330, 50, 40).gameObject;
		level1.mainmenu = mainPage;
		level1.tools = tools;
		// Returns a manager prefab whose only screen is the tooth choice. StevenFace gets the same
		// object below.
		level1.psubscreenManager = TeethSelectionManager();

		GameObject stevenfaceGO = Make("stevenface", firstLevel1);
		StevenFace face = stevenfaceGO.AddComponent<StevenFace>();
		tray.SteavenFaceGO = stevenfaceGO;
		tray.image = Tex("tray");
		// The tray is the bottom strip, y 355 to 480 and 125 high.
		tray.imageRect = new Rect(0, 355, 320, 125);
		tray.image1 = Tex("water tap");
		tray.image2 = Tex("brush");
		tray.image3 = Tex("scraper");
		tray.image4 = Tex("pliers");
		tray.image5 = Tex("filler");
		tray.image6 = Tex("whitener");
		tray.image7 = Tex("cup");
		tray.light1 = Tex("light 1");
		tray.light2 = Tex("light 2");
		tray.light3 = Tex("light 3");
		// Five locks with five rects, all 16x16 at y 400 inside the tray strip.
		tray.m_2Dlockimage = Textures("lock", 5);
		tray.m_RlockimageRect = new Rect[] { new Rect(75.4f, 400, 16, 16), new Rect(108.4f, 400, 16, 16),
			new Rect(148.3f, 400, 16, 16), new Rect(186.2f, 400, 16, 16), new Rect(220.7f, 400, 16, 16) };
		// Each manager lists its help screen first and s_blankLevel second, and it opens on the
		// help screen.
		tray.subscreenmanager1 = HelpManager(HelpScreen("Dirtteeth"));
		tray.subtatar = HelpManager(WithBack<tartarteethscript>(HelpScreen("Tartarteeth")));
		tray.subblack = HelpManager(HelpScreen("Blackteeth"));
		tray.subhole = HelpManager(WithBack<holeteeth>(HelpScreen("Holeteeth")));
		tray.subyellow = HelpManager(WithBack<yellowteethscript>(HelpScreen("Yellowteeth")));
		tools.toolImage2 = Tex("colour tool");
		tools.toolImage3 = Tex("decoration tool");

		face.LoadingPageGO = loadingPage;
		face.Soundhandler = soundhandler;
		face.flevel1 = firstLevel1;
		face.tray = tray;
		face.tools = tools;
		// Sixteen teeth, eight above and eight below, each 20x25 across the mouth.
		Rect[] teeth = new Rect[16];
		for (int i = 0; i < 16; i++)
		{
			// Worked example: i 0 gives (80, 185), i 7 gives (220, 185), i 8 gives (80, 215) and i
			// 15 gives (220, 215). The two rows cover x 80 to 240.
			teeth[i] = new Rect(80 + 20 * (i % 8), i < 8 ? 185 : 215, 20, 25);
			// StevenFace must declare public fields teeth1 to teeth16 and teethRect1 to
			// teethRect16, or SetFields throws.
			SetFields(face, "teeth" + (i + 1), Tex("tooth " + (i + 1)), "teethRect" + (i + 1), teeth[i]);
		}
		face.m_RTeethRectGlobal = teeth;
		// Clone gives a separate array, so replacing an entry of m_RTerter leaves
		// m_RTeethRectGlobal as it was.
		face.m_RTerter = (Rect[])teeth.Clone();
		// m_RDerts starts as 16 default rects. Only m_RDertsGlobal and m_RHoles are filled.
		face.m_RDerts = new Rect[16];
		face.m_RDertsGlobal = new Rect[16];
		face.m_RHoles = new Rect[16];
		for (int i = 0; i < 16; i++)
		{
			// Dirt is 14x14, inset by (3, 5), and a hole is 10x10, inset by (5, 8). For tooth 0 at
			// (80, 185), the dirt rect is (83, 190) and the hole rect is (85, 193).
			face.m_RDertsGlobal[i] = new Rect(teeth[i].x + 3, teeth[i].y + 5, 14, 14);
			face.m_RHoles[i] = new Rect(teeth[i].x + 5, teeth[i].y + 8, 10, 10);
		}
		face.m_THole1Texture2D = Tex("hole 1");
		face.m_THole2Texture2D = Tex("hole 2");
		face.m_THole3Texture2D = Tex("hole 3");
		face.m_THole4Texture2D = Tex("hole 4");
		face.m_TDert1Texture2D = Tex("dirt 1");
		face.m_TDert2Texture2D = Tex("dirt 2");
		face.m_TDert3Texture2D = Tex("dirt 3");
		face.m_TDert4Texture2D = Tex("dirt 4");
		face.m_TDert5Texture2D = Tex("dirt 5");
		face.m_TDert6Texture2D = Tex("dirt 6");
		face.m_TTerter1Texture2D = Tex("tartar 1");
		face.m_TTerter2Texture2D = Tex("tartar 2");
		// The full cup's water stands at y 278, above the 275 that StevenFace takes as full.
		face.water1 = Tex("cup");
		face.water2 = Tex("water");
		face.waterRect1Reset = new Rect(20, 278, 40, 60);
		// Both waters start from the same rect.
		face.waterRect2Reset = face.waterRect1Reset;
		face.waterRectPlace = new Rect(250, 160, 50, 70);
		face.eyeRect1 = new Rect(110, 120, 30, 18);
		face.eyeRect2 = new Rect(180, 120, 30, 18);
		face.eyebrowRect1 = new Rect(110, 104, 30, 8);
		face.eyebrowRect2 = new Rect(180, 104, 30, 8);
		face.Opticals = Tex("glasses");
		face.OpticalsRect = new Rect(100, 110, 120, 40);
		face.m_RfaceRect = new Rect[15];
		// All 15 faces share one rect, 240x220 at (40, 60).
		for (int i = 0; i < 15; i++)
		{
			face.m_RfaceRect[i] = new Rect(40, 60, 240, 220);
		}
		face.m_TEmptyTxt = Tex("decoration place");
		face.m_REmpty = new Rect(140, 160, 40, 20);
		// 63 diamonds, one for each of the 63 decoration buttons.
		face._Dimonds = Textures("diamond", 63);
		face.diamond = Tex("diamond");
		face.levelLeftStyle = new GUIStyle();
		face.levelMiddleStyle = new GUIStyle();
		face.levelReightStyle = new GUIStyle();
		face.StarTexture = Tex("star");
		face.CoinTexture = Tex("coin");
		face.BordTexture = Tex("header bar");
		face.LeftPlusStyle = new GUIStyle();
		face.RightPlusStyle = new GUIStyle();
		face.orderCompleteStyle = new GUIStyle();
		face.OrderCompleteBase = Tex("order complete");
		face.OrderCompleteBaseRect = new Rect(40, 130, 240, 180);
		face.Gpstorexml = Prefab("GPStoreXmlDataItem");
		face.Gpstorexml.AddComponent<GPStoreXmlData>();
		// Both fields point at the one subscreen manager, whose list holds both the level complete
		// screen and the coins buy screen.
		face.LevelCompletePopUpGO = subscreenManager;
		face.BuyCoinsGO = subscreenManager;
		// The same manager object that Level1 holds.
		face.psubscreenManager = level1.psubscreenManager;
		face.ordercoinadd = s_coin;
		return firstLevel1;
	}

	static GameObject BuildInAppPurchese(GameObject stevenfaceGO, GameObject subscreenManager)
	{
		GameObject inApp = Make("InAppPurcheseGO", null);
		inApp.SetActive(false);
		InAppPurcheseScript purchese = inApp.AddComponent<InAppPurcheseScript>();
		purchese.SteavenFaceGO = stevenfaceGO;
		purchese.BuyCoinsGO = subscreenManager;
		purchese.subsreen = subscreenManager;
		purchese.InAppBuyStyle = new GUIStyle();
		purchese.InAppCancleStyle = new GUIStyle();
		purchese.InAppBg = Tex("buy popup");
		purchese.InAppBGRect = new Rect(40, 60, 240, 360);
		purchese.InApptransparentBg = Tex("shade");
		purchese.InApptransparentBgRect = new Rect(0, 0, 320, 480);
		// Tools 1 to 9, then colours 1 to 10 (from 9), then decorations 1 to 63 (from 19).
		purchese.BuyItemImageArray = Textures("buy item", 82);
		// All 11 rects are the same, 100x100 at (110, 130).
		purchese.BuyitemRectArray = new Rect[11];
		for (int i = 0; i < 11; i++)
		{
			purchese.BuyitemRectArray[i] = new Rect(110, 130, 100, 100);
		}
		purchese.TotalCoinsRect = new Rect(50, 250, 220, 50);
		purchese.TotalCoinsStyle = new GUIStyle();
		purchese.RequiredCoinsRect = new Rect(50, 300, 220, 50);
		purchese.RequiredCoinsStyle = new GUIStyle();
		purchese.gothic = FontNamed("gothic");
		purchese.normal = FontNamed("normal");
		purchese.yourfont = FontNamed("popup");
		return inApp;
	}

	//----screens loaded by name----
	static GameObject BuildColorScreen()
	{
		GameObject screen = Prefab("Colorscreen");
		ColorScript colors = screen.AddComponent<ColorScript>();
		Picture("ColorBg", screen, 160, 240, 320, 480);
		for (int i = 1; i <= 10; i++)
		{
			// Two columns, 60 apart. Worked example: i 1 gives (110, 120), i 2 gives (210, 120), i
			// 3 gives (110, 180) and i 10 gives (210, 360). A locked button shows "colour i
			// locked".
			Button(i.ToString(), screen, colors, "colour " + i, (i - 1) % 2 == 0 ? 110 : 210, 120 + 60 * ((i - 1) / 2), 80, 50);
		}
		return screen;
	}

	// 63 decoration buttons, four a row: the list is longer than the screen and scrolls.
	static GameObject BuildDecorationScreen()
	{
		GameObject screen = Prefab("decorationbg");
		Scroll scroll = screen.AddComponent<Scroll>();
		// The buttons go under this list object, while the background is a direct child of the
		// screen.
		GameObject list = Make("DecorationList", screen);
		Picture("DecorationBg", screen, 160, 240, 320, 480);
		for (int i = 1; i <= 63; i++)
		{
			// Four columns, 50 apart. Worked example: i 1 gives (90, 100), i 4 gives (240, 100)
			// and i 5 gives (90, 150). i 63 lands in row 15 at (190, 850), far below the 480-high
			// screen.
			Button(i.ToString(), list, scroll, "decoration " + i, 90 + 50 * ((i - 1) % 4), 100 + 50 * ((i - 1) / 4), 46, 46);
		}
		scroll._scrollerData = new ScrollerData();
		scroll._scrollerData._EndPosition = new Vector3(0, 0.875f, 0);
		return screen;
	}

	static GameObject BuildCoinsBuyScreen()
	{
		GameObject screen = Prefab("CoinsBuy");
		CoinsBuyScr shop = screen.AddComponent<CoinsBuyScr>();
		Picture("CoinsBuyBg", screen, 160, 240, 320, 480);
		Item<GUIItem>("FreeCoinsBtn", screen, shop, 160, 240, 160, 60);
		// The popup is a separate prefab under the holder, not a child of the shop screen. It is
		// reached only through shop._videoAdsPopUp.
		GameObject popUp = Prefab("VideoAdsPopUpInapp");
		VideoAdsPopUpManagerInapp videoAds = popUp.AddComponent<VideoAdsPopUpManagerInapp>();
		// This must run before the three text lines below, which read fields that only this call
		// fills. Otherwise the fields are null and the lines throw.
		BuildVideoPopUp(popUp, videoAds);
		// No code sets these texts, so the prefab carries them: the menu popup's, with the 20 coins
		// this popup pays.
		videoAds.CoincountForBouns.guiText.text = "You will get+20";
		videoAds.bonusCoinCount.guiText.text = "you got : 20";
		videoAds.BounsCoinCount1.guiText.text = "20";
		shop._videoAdsPopUp = popUp;
		return screen;
	}

	static GameObject BuildLevelCompleteScreen()
	{
		GameObject screen = Prefab("LevelCompletPopUp");
		LevelCompleteScr complete = screen.AddComponent<LevelCompleteScr>();
		Picture("PopUpBg", screen, 160, 240, 280, 300);
		Text("LevelCompleteText", screen, 160, 140, "Level complete");
		Text("LevelNoText", screen, 160, 180, "");
		Text("ItemUnlockedText", screen, 160, 220, "New tool unlocked");
		// The picture whose texture the script swaps from ToolImageNo, which holds 8 images.
		complete.UnLockedToolGO = Picture("TooImg", screen, 160, 280, 60, 60);
		Item<GUIItem>("OkBtn", screen, complete, 160, 360, 100, 40);
		complete.ToolImageNo = Textures("unlocked tool", 8);
		return screen;
	}

	static GameObject TeethSelectionManager()
	{
		// The script's _firstScreen below must repeat this exact name, "TheethSelection".
		GameObject screen = Prefab("TheethSelection");
		teethselectionscript selection = screen.AddComponent<teethselectionscript>();
		Picture("TeethSelectionBg", screen, 160, 300, 240, 100);
		for (int i = 0; i < 3; i++)
		{
			// Three buttons at x 100, 160 and 220, all at y 300.
			Item<GUIItem>("WhiteTooth" + (i + 1), screen, selection, 100 + 60 * i, 300, 50, 50);
		}
		GameObject manager = Prefab("subscreenmanager");
		ScreenManager screens = manager.AddComponent<ScreenManager>();
		screens._screens = new GameObject[] { screen };
		screens._firstScreen = "TheethSelection";
		return manager;
	}

	// A teeth help screen, shown while its tray tool is held.
	static GameObject HelpScreen(string screenName)
	{
		GameObject screen = Prefab(screenName);
		Picture("HelpImage", screen, 160, 130, 200, 80);
		return screen;
	}

	// A help screen with a script has a back button, which returns to the level.
	static GameObject WithBack<T>(GameObject screen) where T : GUIItemsManager
	{
		// The back button reports to the T script added here, at (245, 100) and 30x30.
		Item<GUIItem>("back", screen, screen.AddComponent<T>(), 245, 100, 30, 30);
		return screen;
	}

	static GameObject HelpManager(GameObject screen)
	{
		// Every help manager takes the name "subscreen manager", the same name as the root made in
		// BuildGameScene.
		GameObject manager = Prefab("subscreen manager");
		ScreenManager screens = manager.AddComponent<ScreenManager>();
		screens._screens = new GameObject[] { screen, s_blankLevel };
		// The manager opens on the help screen, not on s_blankLevel.
		screens._firstScreen = screen.name;
		return manager;
	}

	static GameObject BuildTwoButtonScreen<T>(string screenName, string first, string second) where T : GUIItemsManager
	{
		GameObject screen = Prefab(screenName);
		T script = screen.AddComponent<T>();
		// Every two-button screen uses the same layout: the first button at y 200 and the second
		// at y 320, both 120x50.
		Item<GUIItem>(first, screen, script, 160, 200, 120, 50);
		Item<GUIItem>(second, screen, script, 160, 320, 120, 50);
		return screen;
	}

	static GameObject BuildLevalSelectionScreen()
	{
		GameObject screen = Prefab("LevalSelection");
		LevelSelection1 script = screen.AddComponent<LevelSelection1>();
		Item<GUIItem>("WorkShop", screen, script, 160, 120, 120, 40);
		Item<GUIItem>("Rush Hour", screen, script, 160, 170, 120, 40);
		Item<GUIItem>("Restore", screen, script, 160, 300, 120, 40);
		Item<GUIItem>("Return.", screen, script, 60, 350, 80, 40);
		Item<GUIItem>("forword", screen, script, 260, 350, 80, 40);
		return screen;
	}

	// The patients to browse: next, previous, the patient (Steven starts), and a badge shown from the
	// third patient on (its fourth child).
	static GameObject BuildCharactorScreen(GameObject manager)
	{
		GameObject screen = Prefab("Steven");
		charactorSelection characters = screen.AddComponent<charactorSelection>();
		// The button names and their texture names differ: "forword" shows "next" and "Back" shows
		// "previous".
		characters._next = Button("forword", screen, characters, "next", 280, 300, 50, 50);
		characters._prev = Button("Back", screen, characters, "previous", 40, 300, 50, 50);
		characters._charecterImageButton = Button("Steven", screen, characters, "patient", 160, 150, 120, 100);
		Picture("NewBadge", screen, 160, 60, 80, 30);
		// The image object is the button's own GameObject.
		characters._imageObject = characters._charecterImageButton.gameObject;
		characters._charImages = Textures("patient", 4);
		characters.manager = manager;
		return screen;
	}

	//----building blocks----
	static GameObject Make(string name, GameObject parent)
	{
		GameObject go = new GameObject();
		go.name = name;
		if (parent != null)
		{
			// Without a parent, the object stays a scene root.
			Engine.SetParent(go, parent);
		}
		return go;
	}

	static GameObject Prefab(string name)
	{
		return Make(name, s_prefabs);
	}

	// Puts a GUI element's centre at (x, y) of the 320x480 design screen (y down), w by h big.
	static void Place(GameObject go, float x, float y, float w, float h)
	{
		// Turns design pixels into 0..1 screen fractions with y flipped. Worked example: (160,
		// 240, 320, 480) gives position (0.5, 0.5) and scale (1, 1).
		go.transform.position = new Vector3(x / 320f, 1f - y / 480f, 0);
		go.transform.localScale = new Vector3(w / 320f, h / 480f, 1);
	}

	static GameObject Picture(string name, GameObject parent, float x, float y, float w, float h)
	{
		GameObject go = Make(name, parent);
		// The texture takes the object's name, so a Picture's name is also its texture name.
		go.AddComponent<GUITexture>().texture = Tex(name);
		Place(go, x, y, w, h);
		return go;
	}

	static T Item<T>(string name, GameObject parent, GUIItemsManager manager, float x, float y, float w, float h) where T : GUIItem
	{
		T item = Picture(name, parent, x, y, w, h).AddComponent<T>();
		// The item reports to this manager, which may be on another object.
		item._itemsManager = manager;
		return item;
	}

	static GUIItemButton Button(string name, GameObject parent, GUIItemsManager manager, string texture, float x, float y, float w, float h)
	{
		GUIItemButton button = Item<GUIItemButton>(name, parent, manager, x, y, w, h);
		button._texNormalState = Tex(texture);
		// Hover and selected reuse the normal texture. Only the disabled state gets its own
		// texture, named "<texture> locked".
		button._texHoverState = button._texNormalState;
		button._texSelectedState = button._texNormalState;
		button._texDisabledState = Tex(texture + " locked");
		return button;
	}

	static GameObject Text(string name, GameObject parent, float x, float y, string text)
	{
		GameObject go = Make(name, parent);
		go.AddComponent<GUIText>().text = text;
		// Same position mapping as Place, but a text gets no scale.
		go.transform.position = new Vector3(x / 320f, 1f - y / 480f, 0);
		return go;
	}

	static GameObject ResizedText(string name, GameObject parent, float x, float y, string text)
	{
		GameObject go = Text(name, parent, x, y, text);
		// Set for the 735x550 base screen; ResizingGUIText scales it to the screen.
		go.guiText.pixelOffset = new Vector2(0, -8);
		go.AddComponent<ResizingGUIText>();
		return go;
	}

	static Texture2D Tex(string name)
	{
		Texture2D texture = new Texture2D();
		texture.name = name;
		return texture;
	}

	/// <summary>
	/// Names run "name 1" to "name count". A count of 0 gives an empty array.
	/// </summary>
	static Texture2D[] Textures(string name, int count)
	{
		Texture2D[] textures = new Texture2D[count];
		for (int i = 0; i < count; i++)
		{
			textures[i] = Tex(name + " " + (i + 1));
		}
		return textures;
	}

	static AudioClip Clip(string name)
	{
		AudioClip clip = new AudioClip();
		clip.name = name;
		return clip;
	}

	static Font FontNamed(string name)
	{
		Font font = new Font();
		font.name = name;
		return font;
	}

	static GUIStyle[] Styles(int count)
	{
		GUIStyle[] styles = new GUIStyle[count];
		for (int i = 0; i < count; i++)
		{
			styles[i] = new GUIStyle();
		}
		return styles;
	}

	static TextAsset Data(string name)
	{
		// A missing file throws here. The engine reports the exception under "Engine.LoadLevel",
		// and the builder stops, so nothing after this call in that scene is built.
		return Engine.TextAsset(name, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", name + ".xml")));
	}

	// Sets public fields by name, as a scene file does: pairs of name and value.
	static void SetFields(object target, params object[] namesAndValues)
	{
		// Reads the arguments as name and value pairs. An odd count throws at i + 1. GetField
		// finds only public fields, so a missing or non-public name gives null and throws on
		// SetValue.
		for (int i = 0; i < namesAndValues.Length; i += 2)
		{
			target.GetType().GetField((string)namesAndValues[i]).SetValue(target, namesAndValues[i + 1]);
		}
	}
}

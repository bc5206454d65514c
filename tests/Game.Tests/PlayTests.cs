/*
 * Exercises a level in play. It covers the problems placed on the teeth from the level data, the
 * tray with its locks and purchase alphas, each tool treating its problem, the water cup, the cure
 * check, and the Done, Home, Restart, Forword and back-key flows. Drawn textures are found by the
 * text their GUI call carries, and their rects and colours are compared exactly.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Headless;
using UnityEngine;
using Xunit;

public class PlayTests : GameTests
{
	/// <summary>
	/// These are compared exactly with the tints in the GUI calls. Brown is (1,1,0,1) and Green is
	/// (0,1,0,1), the tints the dirt of values 3 and 2 is drawn with.
	/// </summary>
	static readonly Color Brown = new Color(1, 1, 0, 1);
	static readonly Color Green = new Color(0, 1, 0, 1);

	static GUICall[] DirtDrawn(GameSession game)
	{
		// Calls without text are filtered out first, so StartsWith is never called on null.
		return game.Gui.Where(call => call.Kind == "texture" && call.Text != null && call.Text.StartsWith("dirt ")).ToArray();
	}

	// Level 1's first patient has dirt on teeth 3 (value 3, brown) and 6 (value 2, green).
	static GameSession CureFirstPatient(GameSession game)
	{
		// The first argument picks tray tool 2. (130,197) falls inside tooth 3's dirt rect (x 123
		// to 137, y 190 to 204) and (190,197) inside tooth 6's (x 183 to 197).
		return game.UseTool(2, 130, 197, 190, 197);
	}

	[Fact]
	public void PlayingAPatientPutsItsProblemsOnExactlyTheTeethTheDataNames()
	{
		GameSession game = new GameSession().ToLevelSelection().Play();
		GUICall[] dirt = DirtDrawn(game);
		Assert.Equal(2, dirt.Length);
		// Tooth slots are 20 px apart: tooth 6's dirt at x 183 is 3 × 20 to the right of tooth 3's
		// at 123.
		Assert.Equal(new Rect(123, 190, 14, 14), dirt[0].Rect);
		Assert.Equal(Brown, dirt[0].Color);
		Assert.Equal(new Rect(183, 190, 14, 14), dirt[1].Rect);
		Assert.Equal(Green, dirt[1].Color);
		Assert.True(game.ShowsLabel("Level:1"));
		Assert.True(game.ShowsLabel("12"));
	}

	[Fact]
	public void EachPatientGetsTheProblemsOfItsOwnSlot()
	{
		GameSession game = new GameSession().ToLevelSelection().Do("tap 102 122", "wait 0.6").Play();
		// Sorting makes the check independent of draw order. 83, 103 and 143 are the x positions
		// of the second patient's three dirt spots.
		Assert.Equal(new[] { 83f, 103f, 143f }, DirtDrawn(game).Select(call => call.Rect.x).OrderBy(x => x));
	}

	[Fact]
	public void TheTrayShowsTheToolsTheLevelAndThePurchasesAllow()
	{
		GameSession game = new GameSession().ToLevelSelection().Play();
		// On level 1 the brush is open (white) and the scraper is locked (lock 2 drawn, alpha
		// 0.5). On level 6 the scraper is unlocked but unbought (alpha 0.8), and buying TOOL3
		// draws it white.
		Assert.Equal(Color.white, game.Drawn("brush").Color);
		Assert.NotNull(game.Drawn("lock 2"));
		Assert.Equal(0.5f, game.Drawn("scraper").Color.a);

		game = new GameSession().ToLevel(6).Play();
		Assert.Null(game.Drawn("lock 2"));
		Assert.Equal(0.8f, game.Drawn("scraper").Color.a);
		Assert.NotNull(game.Drawn("lock 3"));
		// (116,417) is the scraper's tray slot. Tapping it while unbought shows its 500 price
		// instead of using it.
		game.Do("tap 116 417", "wait 0.1");
		Assert.True(game.ShowsLabel("Need 500 tulips\nto use the tool"));

		game = new GameSession().ToLevel(6, "TOOL3").Play();
		Assert.Equal(Color.white, game.Drawn("scraper").Color);
	}

	[Fact]
	public void EveryTrayToolTreatsItsProblemAndTheBlackToothIsReplaced()
	{
		// Level 51's first patient: dirt on tooth 2, tartar on 11, yellow 7, a hole in 13, black 4.
		GameSession game = new GameSession().ToLevel(51, "TOOL3", "TOOL4", "TOOL5", "TOOL6").Play();
		Assert.Equal(new Color(1, 0.5f, 0.05f, 0.7f), game.Drawn("tooth 7").Color);
		Assert.Equal(Color.black, game.Drawn("tooth 4").Color);

		// Holding a tray tool opens its help screen, Dirtteeth for the brush at (83,417), and
		// releasing it closes that screen.
		game.Do("down 83 417", "wait 0.1");
		Assert.True(GameSession.Shows("Dirtteeth(Clone)"));
		game.Do("up", "wait 0.1");
		Assert.False(GameSession.Shows("Dirtteeth(Clone)"));

		game.UseTool(2, 110, 197);
		// Just after brushing, the dirt is still drawn but lower than the tooth top at 190. A
		// second later it is gone.
		Assert.True(DirtDrawn(game)[0].Rect.y > 190);
		game.Do("wait 1");
		Assert.Empty(DirtDrawn(game));
		game.UseTool(3, 130, 227);
		Assert.Null(game.Drawn("tartar 1"));
		Assert.Null(game.Drawn("tartar 2"));
		game.UseTool(5, 170, 228);
		Assert.DoesNotContain(game.Gui, call => call.Text != null && call.Text.StartsWith("hole "));
		game.UseTool(6, 210, 197);
		// Tool 6 on the yellow tooth 7 leaves the red channel of its colour at 3, up from 1.
		Assert.Equal(3, game.Drawn("tooth 7").Color.r);

		// Tool 4 on the black tooth 4 opens the tooth choice. Picking WhiteTooth1 replaces that
		// tooth with a white 20x25 one, and with all five problems treated the order completes.
		game.UseTool(4, 150, 197);
		Assert.True(GameSession.Shows("TheethSelection(Clone)"));
		Assert.Null(game.Drawn("face 5"));
		game.Do("tap WhiteTooth1", "wait 0.1");
		Assert.False(GameSession.Shows("TheethSelection(Clone)"));
		Assert.Equal(new Rect(140, 185, 20, 25), game.Drawn("tooth 4").Rect);
		Assert.Equal(Color.white, game.Drawn("tooth 4").Color);
		Assert.NotNull(game.Drawn("order complete"));
	}

	[Fact]
	public void TheCupDrainsAndTheTapRefillsIt()
	{
		GameSession game = new GameSession().ToLevelSelection().Play();
		// The drag from the cup at (256,424) to (283,270) is held for 0.3 s. The water rect gets
		// shorter than 60 while its top moves below 278, so the level falls from the top.
		game.Do("down 256 424", "move 283 270", "wait 0.3");
		Assert.True(game.Drawn("water").Rect.height < 60);
		Assert.True(game.Drawn("water").Rect.y > 278);
		// Tool 1 at (270,190) refills the cup to its full 40x60 rect at (20,278).
		game.Do("up", "wait 0.1").UseTool(1, 270, 190);
		Assert.Equal(new Rect(20, 278, 40, 60), game.Drawn("water").Rect);
	}

	[Fact]
	public void APatientIsNotCuredWhileAProblemRemains()
	{
		// Only tooth 3's dirt is brushed and tooth 6's remains, so no order complete is drawn and
		// play continues.
		GameSession game = new GameSession().ToLevelSelection().Play().UseTool(2, 130, 197);
		Assert.Null(game.Drawn("order complete"));
		Assert.True(GameSession.Shows("Home"));
	}

	[Fact]
	public void DonePaysTheCoinsAndStarsAndReturnsToLevelSelection()
	{
		GameSession game = CureFirstPatient(new GameSession().ToLevelSelection().Play());
		Assert.NotNull(game.Drawn("order complete"));
		Assert.Equal("TRUE", PlayerPrefs.GetString("LEVEL_NO:1PATIENT_NO:1TREATED_BOOL"));

		// (290,282) is Done. It pays level 1 patient 1's 40 coins and 5 stars, so 200 + 40 = 240.
		game.Do("tap 290 282", "wait 1");
		Assert.Equal(240, GameSession.Coins);
		Assert.Equal(5, PlayerPrefs.GetInt("TOTAL_COLLECTED_STARS"));
		game.Do("wait 4");
		Assert.True(GameSession.Shows("LevelSelection"));
		// Four seconds later, level selection is back on the same level and shows the next
		// patient, Agnes.
		Assert.Equal(1, PlayerPrefs.GetInt("CURRENTGAMELEVELNO"));
		Assert.True(game.ShowsLabel("Agnes"));
	}

	[Fact]
	public void MoreStarsThanTheTargetRaiseTheLevelAndShowTheLevelCompletePopUp()
	{
		GameSession game = new GameSession().ToMenu();
		// 20 stored stars plus this patient's 5 pass level 1's target, so the level rises to 2 and
		// the popup shows the finished level 1 with the stars reset to 0.
		PlayerPrefs.SetInt("TOTAL_COLLECTED_STARS", 20);
		CureFirstPatient(game.Do("tap Play", "wait 1").Play());
		Assert.Equal(2, PlayerPrefs.GetInt("CURRENTGAMELEVELNO"));

		game.Do("tap 290 282", "wait 5");
		Assert.True(GameSession.Shows("LevelCompletPopUp(Clone)"));
		Assert.Equal("1", GameSession.TextOf("LevelNoText"));
		Assert.Equal(0, PlayerPrefs.GetInt("TOTAL_COLLECTED_STARS"));

		game.Do("tap OkBtn", "wait 0.5");
		Assert.False(GameSession.Shows("LevelCompletPopUp(Clone)"));
		Assert.True(GameSession.Shows("LevelSelection"));
		// Level 2's first patient: 7 stars and 60 coins.
		Assert.True(game.ShowsLabel("7"));
		Assert.True(game.ShowsLabel("60"));
	}

	[Fact]
	public void CuringTheLastLevelResetsTheGameToLevelOneWithEveryTool()
	{
		GameSession game = new GameSession().ToMenu();
		PlayerPrefs.SetString("TOTAL_COLOR_OPENED4", "TRUE");
		// Level 100's first patient needs only tool 2 at (230,197). Curing it resets the game to
		// level 1, sets TOOL9, relocks colour 4 and leaves 280 coins, which is 200 + 80.
		PlayerPrefs.SetInt("CURRENTGAMELEVELNO", 100);
		game.Do("tap Play", "wait 1").Play().UseTool(2, 230, 197).Do("tap 290 282", "wait 5");
		Assert.True(GameSession.Shows("Mainpage"));
		Assert.Equal(1, PlayerPrefs.GetInt("CURRENTGAMELEVELNO"));
		Assert.Equal("TRUE", PlayerPrefs.GetString("TOOL9"));
		Assert.Equal("FALSE", PlayerPrefs.GetString("TOTAL_COLOR_OPENED4"));
		Assert.Equal(280, GameSession.Coins);
	}

	[Fact]
	public void HomePulsesThenGoesToTheMenu()
	{
		GameSession game = new GameSession().ToLevelSelection().Play().Do("tap Home", "wait 0.3");
		Assert.True(GameSession.Shows("Mainpage"));
		Assert.False(GameSession.Shows("FirstLevel1"));
	}

	[Fact]
	public void RestartShowsTheLoadingOverlayAndReplaysThePatient()
	{
		GameSession game = new GameSession().ToLevelSelection().Play().UseTool(2, 130, 197).Do("wait 1");
		Assert.Single(DirtDrawn(game));
		// Counts the face-start log lines before the restart, so exactly one more start is
		// expected after it.
		int starts = Regex.Matches(game.Log, "StevenFace 1").Count;
		game.Do("tap ReturnButton", "wait 0.6");
		// The loading overlay is up 0.6 s after the tap and gone by 1.1 s, with both dirt spots
		// back and the level unchanged.
		Assert.True(game.ShowsLabel("Loading . . ."));
		game.Do("wait 0.5");
		Assert.False(game.ShowsLabel("Loading . . ."));
		Assert.Equal(2, DirtDrawn(game).Length);
		Assert.Equal(1, PlayerPrefs.GetInt("CURRENTGAMELEVELNO"));
		Assert.Equal(starts + 1, Regex.Matches(game.Log, "StevenFace 1").Count);
	}

	[Fact]
	public void ForwordSwitchesToTheColourAndDecorationToolsAndBackToTheTray()
	{
		GameSession game = CureFirstPatient(new GameSession().ToLevelSelection().Play()).Do("tap Forword", "wait 0.6");
		Assert.NotNull(game.Drawn("colour tool"));
		Assert.Null(game.Drawn("tray"));
		game.Do("tap Back", "wait 0.6");
		Assert.NotNull(game.Drawn("tray"));
		Assert.Null(game.Drawn("colour tool"));
	}

	[Fact]
	public void BackKeyInPlayClosesItsScreensAndGoesToTheMenu()
	{
		// (295,20) opens the coin shop and FreeCoinsBtn opens the in-app video popup. The back key
		// must close both and go to the menu.
		GameSession game = new GameSession().ToLevelSelection().Play().Do("tap 295 20", "wait 0.1", "tap FreeCoinsBtn", "wait 0.1");
		Assert.True(GameSession.Shows("CoinsBuy(Clone)"));
		game.Do("key Escape");
		Assert.False(GameSession.Shows("CoinsBuy(Clone)"));
		Assert.False(GameSession.Shows("VideoAdsPopUpInapp(Clone)"));
		Assert.True(GameSession.Shows("Mainpage"));
	}
}

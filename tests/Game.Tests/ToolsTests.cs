/*
 * Tests the colour and decoration tools after a cure, and buying locked colours, decorations and
 * tools with coins. Each test seeds coins and bought tools, cures level 1's first patient and
 * turns to the second tray with Forword. Taps on (120,417) then pick the colour tool and taps on
 * (200,417) the decoration tool, and drags from those points pass them over teeth.
 */
using Headless;
using UnityEngine;
using Xunit;

public class ToolsTests : GameTests
{
	// Cures level 1's first patient and turns to the colour and decoration tools.
	static GameSession ToColourAndDecorationTools(int coins, params string[] boughtTools)
	{
		GameSession game = new GameSession().ToLevel(1, boughtTools);
		// The coins are written after ToLevel, so this amount is in place when play starts.
		PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS", coins);
		return game.Play().UseTool(2, 130, 197, 190, 197).Do("tap Forword", "wait 0.6");
	}

	static string TextureOf(string name)
	{
		// Gives the name of the texture on the named object's GUITexture. The object must exist
		// and carry a GUITexture.
		return Engine.TextureOf(GameObject.Find(name).guiTexture).name;
	}

	[Fact]
	public void AChosenColourPaintsTheToothTheColourToolPassesOver()
	{
		GameSession game = ToColourAndDecorationTools(200, "TOOL8", "TOOL9").Do("tap 120 417", "wait 0.1");
		Assert.True(GameSession.Shows("Colorscreen(Clone)"));
		// Colour 3 is open and colour 4 locked, as the launch seeds TOTAL_COLOR_OPENED3 TRUE and
		// TOTAL_COLOR_OPENED4 FALSE.
		Assert.Equal("colour 3", TextureOf("3"));
		Assert.Equal("colour 4 locked", TextureOf("4"));

		game.Do("tap 2", "wait 0.1");
		Assert.False(GameSession.Shows("Colorscreen(Clone)"));
		// Dragging with colour 2 chosen to (146,252) paints tooth 5 (1, 0.75, 0.8, 1) while tooth
		// 6 beside it stays white.
		game.Do("down 120 417", "move 146 252", "wait 0.2", "up", "wait 0.1");
		Assert.Equal(new Color(1f, 0.75f, 0.8f, 1f), game.Drawn("tooth 5").Color);
		Assert.Equal(Color.white, game.Drawn("tooth 6").Color);

		// The decoration tool with no decoration chosen paints nothing, tooth 1 included.
		game.Do("down 200 417", "move 66 252", "wait 0.2", "up", "wait 0.1");
		Assert.Equal(Color.white, game.Drawn("tooth 1").Color);
	}

	[Fact]
	public void AChosenDecorationGoesOnTheToothTheDecorationToolPassesOver()
	{
		GameSession game = ToColourAndDecorationTools(200, "TOOL8", "TOOL9").Do("tap 200 417", "wait 0.1");
		Assert.True(GameSession.Shows("decorationbg(Clone)"));
		game.Do("tap 1", "wait 0.1");
		Assert.False(GameSession.Shows("decorationbg(Clone)"));
		game.Do("down 200 417", "move 108 282", "wait 0.2", "up", "wait 0.1");
		GUICall diamond = game.Drawn("diamond 1");
		// Decoration 1 dragged to (108,282) is drawn as diamond 1 in a 20x25 rect at (80,215).
		Assert.Equal(new Rect(80, 215, 20, 25), diamond.Rect);
	}

	[Fact]
	public void TheDecorationListScrollsToItsLastLockedButtonWhichIsBoughtWithCoins()
	{
		GameSession game = ToColourAndDecorationTools(200, "TOOL8", "TOOL9").Do("tap 200 417", "wait 0.1");
		// Button 63 starts below the 480 px screen. Two upward drags of 350 px each bring it fully
		// into view.
		Assert.True(Engine.ScreenRect(GameObject.Find("63").guiTexture).y > 480);
		game.Do("down 30 400", "move 30 50", "up", "down 30 400", "move 30 50", "up");
		Rect last = Engine.ScreenRect(GameObject.Find("63").guiTexture);
		Assert.True(last.y > 0 && last.y + last.height <= 480);

		game.Do("tap 63", "wait 0.1");
		Assert.False(GameSession.Shows("decorationbg(Clone)"));
		Assert.True(game.ShowsLabel("Need 100 tulips\nto use the decorate"));
		// (160,382) confirms the purchase: 200 − 100 leaves 100 coins, decoration 63 opens and the
		// list is shown again.
		game.Do("tap 160 382", "wait 0.6");
		Assert.Equal(100, GameSession.Coins);
		Assert.Equal("TRUE", PlayerPrefs.GetString("TOTAL_DECORATION_OPEN63"));
		Assert.True(GameSession.Shows("decorationbg(Clone)"));
	}

	[Fact]
	public void ALockedColourBoughtWithEnoughCoinsIsUnlockedForItsPrice()
	{
		GameSession game = ToColourAndDecorationTools(300, "TOOL8", "TOOL9").Do("tap 120 417", "wait 0.1", "tap 4", "wait 0.1");
		Assert.True(game.ShowsLabel("Need 250 tulips\nto use the color"));
		game.Do("tap 160 382", "wait 0.6");
		// 300 − 250 leaves 50 coins, and colour 4 is drawn unlocked.
		Assert.Equal(50, GameSession.Coins);
		Assert.Equal("TRUE", PlayerPrefs.GetString("TOTAL_COLOR_OPENED4"));
		Assert.True(GameSession.Shows("Colorscreen(Clone)"));
		Assert.Equal("colour 4", TextureOf("4"));
	}

	[Fact]
	public void TooFewCoinsOpenTheCoinShopAndCancelReopensTheColours()
	{
		GameSession game = ToColourAndDecorationTools(100, "TOOL8", "TOOL9").Do("tap 120 417", "wait 0.1", "tap 4", "wait 0.1", "tap 240 97", "wait 0.1");
		// Both the buy popup and the face load the colour screen; it is shown once.
		Assert.Equal(1, GameSession.CountShown("Colorscreen(Clone)"));

		// With 100 coins, below the 250 price, confirming opens the coin shop and spends nothing.
		game.Do("tap 4", "wait 0.1", "tap 160 382", "wait 0.6");
		Assert.True(GameSession.Shows("CoinsBuy(Clone)"));
		Assert.Equal(100, GameSession.Coins);
		Assert.Equal("FALSE", PlayerPrefs.GetString("TOTAL_COLOR_OPENED4"));
	}

	[Fact]
	public void TheColourToolNotBoughtIsBoughtWithCoins()
	{
		GameSession game = ToColourAndDecorationTools(2500);
		// The unbought colour tool is drawn at alpha 0.5, and a tap shows its 2000 price instead
		// of the colours. Buying it leaves 2500 − 2000 = 500.
		Assert.Equal(0.5f, game.Drawn("colour tool").Color.a);
		game.Do("tap 120 417", "wait 0.1");
		Assert.False(GameSession.Shows("Colorscreen(Clone)"));
		Assert.True(game.ShowsLabel("Need 2000 tulips\nto use the tool"));

		game.Do("tap 160 382", "wait 0.6");
		Assert.Equal(500, GameSession.Coins);
		Assert.Equal("TRUE", PlayerPrefs.GetString("TOOL8"));
		Assert.Equal(Color.white, game.Drawn("colour tool").Color);
		game.Do("tap 120 417", "wait 0.1");
		Assert.True(GameSession.Shows("Colorscreen(Clone)"));
	}

	[Fact]
	public void TheCoinShopsVideoPays20CoinsAndReturnsToPlay()
	{
		GameSession game = new GameSession().ToLevelSelection().Play().Do("tap 295 20", "wait 0.1");
		Assert.True(GameSession.Shows("CoinsBuy(Clone)"));
		Assert.Null(game.Drawn("tray"));

		game.Do("tap FreeCoinsBtn", "tap WatchVideoBtn", "wait 2.3");
		Assert.Contains("Native request ShowVideoAds", game.Log);
		game.Do("wait 2.3", "tap ClaimBonusBtn", "wait 2.1");
		// The shop video pays 20 coins, so 200 + 20 = 220. Both popups then close and the tray and
		// teeth are drawn again.
		Assert.Equal(220, GameSession.Coins);
		Assert.False(GameSession.Shows("CoinsBuy(Clone)"));
		Assert.False(GameSession.Shows("VideoAdsPopUpInapp(Clone)"));
		Assert.NotNull(game.Drawn("tray"));
		Assert.NotNull(game.Drawn("tooth 1"));
	}
}

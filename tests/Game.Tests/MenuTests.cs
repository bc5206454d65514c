/*
 * Covers launch and the main menu: bridge initialisation, the prefs seeded on a first launch and
 * kept on a later one, the bonus video and its claim tiers, reset, the remove-ads purchase, the
 * more-games link, settings and the back key. Each test starts a GameSession and may write
 * PlayerPrefs directly to reach a state. It then drives the session with command lines and asserts
 * on the log, shown objects, texts and prefs.
 */
using System;
using Headless;
using UnityEngine;
using Xunit;

public class MenuTests : GameTests
{
	[Fact]
	public void LaunchInitialisesTheBridgeThenShowsTheMenuWithTheSeededCoins()
	{
		// Until 3.9 s have run, only the native Initialize request is expected and the menu is
		// still hidden. Another 0.6 s brings it up with the seeded values.
		GameSession game = new GameSession().Do("wait 3.9");
		Assert.Contains("Native request Initialize", game.Log);
		Assert.False(GameSession.Shows("Mainpage"));

		game.Do("wait 0.6");
		Assert.Equal("200", GameSession.TextOf("TotalCoinCountTxt"));
		Assert.Equal(1, PlayerPrefs.GetInt("CURRENTGAMELEVELNO"));
		Assert.Equal("TRUE", PlayerPrefs.GetString("TOTAL_COLOR_OPENED3"));
		Assert.Equal("FALSE", PlayerPrefs.GetString("TOTAL_COLOR_OPENED4"));
		Assert.Equal("FALSE", PlayerPrefs.GetString("TOTAL_DECORATION_OPEN11"));
		Assert.Equal(2250, PlayerPrefs.GetInt("TOOL9PRICE"));
		Assert.Equal(110, PlayerPrefs.GetInt("LEVEL100STARCOUNT"));
	}

	[Fact]
	public void ALaterLaunchKeepsTheProgressItFindsInThePrefsFile()
	{
		GameSession first = new GameSession().ToMenu();
		PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS", 999);
		first.Do("quit");

		// The second session is started from the first one's prefs file, so the 999 coins written
		// before quit are expected back on the menu.
		new GameSession(first.PrefsFile).ToMenu();
		Assert.Equal("999", GameSession.TextOf("TotalCoinCountTxt"));
	}

	[Fact]
	public void TheBonusButtonOpensTheVideoWhoseClaimAddsTheBonus()
	{
		GameSession game = new GameSession().ToMenu();
		Assert.Equal("00:00", GameSession.TextOf("BonusTimeTxt"));
		// A countdown that ended a whole minute ago, early in a second so the frames fall in it.
		System.Threading.Thread.Sleep(1000 - DateTime.Now.Millisecond);
		// Concatenating with "" stores DateTime.ToString() in the current culture, which has no
		// fraction of a second.
		PlayerPrefs.SetString("BONUS_HOUR_COUNTER_TIME", "" + DateTime.Now.AddSeconds(-60));
		game.Do("wait 0.1");
		Assert.Equal("00:00", GameSession.TextOf("BonusTimeTxt"));

		game.Do("tap BonusCoinsBaseBtn");
		Assert.True(GameSession.Shows("VideoAdsPopUp"));
		// The first claim of the day offers 20 coins, so the claim below gives 200 + 20 = 220.
		Assert.Equal("You will get+20", GameSession.TextOf("CoincountForBouns"));
		game.Do("tap WatchVideoBtn", "wait 2");
		Assert.Contains("Native request Show_FullScreen_Ads", game.Log);
		// Two seconds after Watch Video the claim button is still hidden. It is tapped only after
		// three more seconds have run.
		Assert.False(GameSession.Shows("ClaimBonusBtn"));

		game.Do("wait 3", "tap ClaimBonusBtn", "wait 2.5");
		Assert.Equal(220, GameSession.Coins);
		Assert.Equal(1, PlayerPrefs.GetInt("CLAIMCOUNT"));
		Assert.False(GameSession.Shows("VideoAdsPopUp"));
		// After the first claim the bonus countdown text starts with 04:, and after the second
		// claim (next test) with 14:.
		Assert.StartsWith("04:", GameSession.TextOf("BonusTimeTxt"));
	}

	[Fact]
	public void TheVideoPopUpClosesWithoutPayingAndTheMenuIgnoresTapsWhileItIsOpen()
	{
		// Settings is tapped while the video popup is open. No settings clone may appear, so the
		// menu under the popup ignores the tap.
		GameSession game = new GameSession().ToMenu().Do("tap BonusCoinsBaseBtn", "tap Settings");
		Assert.False(GameSession.Shows("Settings(Clone)"));

		game.Do("tap closeBtn");
		Assert.False(GameSession.Shows("VideoAdsPopUp"));
		Assert.Equal(200, GameSession.Coins);
		game.Do("tap Settings");
		Assert.True(GameSession.Shows("Settings(Clone)"));
	}

	[Fact]
	public void ASecondClaimInADayPaysTheNextTier()
	{
		GameSession game = new GameSession().ToMenu();
		// CLAIMCOUNT 1 marks one claim already made today, so this claim pays the next tier: 200 +
		// 40 = 240.
		PlayerPrefs.SetInt("CLAIMCOUNT", 1);
		game.Do("wait 0.1", "tap BonusCoinsBaseBtn", "tap WatchVideoBtn", "wait 5", "tap ClaimBonusBtn", "wait 2.5");
		Assert.Equal(240, GameSession.Coins);
		Assert.StartsWith("14:", GameSession.TextOf("BonusTimeTxt"));
	}

	[Fact]
	public void ResetPulsesThenAsksAndYesReseedsKeepingCoinsAndRemoveAds()
	{
		GameSession game = new GameSession().ToMenu();
		PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS", 777);
		PlayerPrefs.SetInt("CURRENTGAMELEVELNO", 5);
		PlayerPrefs.SetString("TOOL3", "TRUE");
		PlayerPrefs.SetInt("REMOVE_ADS", 1);
		// The scale is sampled before the tap so the pulse can be checked to end at exactly this
		// size, to 4 decimals.
		Vector3 size = GameObject.Find("GameRestart").transform.localScale;

		game.Do("tap GameRestart");
		// The confirmation buttons appear only after the pulse, some time within 0.3 s of the tap.
		Assert.False(GameSession.Shows("YesBtn"));
		game.Do("wait 0.3");
		Assert.True(GameSession.Shows("YesBtn"));
		Vector3 after = GameObject.Find("GameRestart").transform.localScale;
		Assert.Equal(size.x, after.x, 4);
		Assert.Equal(size.y, after.y, 4);

		game.Do("tap YesBtn");
		Assert.False(GameSession.Shows("YesBtn"));
		Assert.Equal(1, PlayerPrefs.GetInt("CURRENTGAMELEVELNO"));
		Assert.Equal("FALSE", PlayerPrefs.GetString("TOOL3"));
		// Reset reseeds the level and tool prefs but leaves TOTAL_COLLECTED_COINS and REMOVE_ADS
		// as they were set above.
		Assert.Equal(777, GameSession.Coins);
		Assert.Equal(1, PlayerPrefs.GetInt("REMOVE_ADS"));
	}

	[Fact]
	public void ResetAnsweredNoChangesNothing()
	{
		GameSession game = new GameSession().ToMenu();
		PlayerPrefs.SetInt("CURRENTGAMELEVELNO", 5);
		game.Do("tap GameRestart", "wait 0.3", "tap NoBtn");
		Assert.False(GameSession.Shows("NoBtn"));
		Assert.Equal(5, PlayerPrefs.GetInt("CURRENTGAMELEVELNO"));
	}

	[Fact]
	public void RemoveAdsAnsweredUnpaidKeepsTheButton()
	{
		GameSession game = new GameSession().ToMenu().Do("tap RemoveAdsBtn", "tap RemoveAdsBtn");
		// Each tap sends one non-consumable store request. While the store answers unpaid, the log
		// holds one false answer per tap, so two are expected.
		Assert.Equal(2, CountOf(game.Log, "Native answer InAppNonConsumable '1': false"));
		Assert.Equal(0, PlayerPrefs.GetInt("REMOVE_ADS"));
		Assert.True(GameSession.Shows("RemoveAdsBtn"));
	}

	[Fact]
	public void RemoveAdsAnsweredPaidHidesTheButtonForGood()
	{
		GameSession game = new GameSession().ToMenu();
		// The store answer is switched to paid before the tap, so this purchase sets REMOVE_ADS,
		// and the button stays hidden after a relaunch from the same prefs file.
		NativePlugin.StoreAnswersPaid = true;
		game.Do("tap RemoveAdsBtn");
		Assert.Equal(1, PlayerPrefs.GetInt("REMOVE_ADS"));
		Assert.False(GameSession.Shows("RemoveAdsBtn"));

		game.Do("quit");
		new GameSession(game.PrefsFile).ToMenu();
		Assert.False(GameSession.Shows("RemoveAdsBtn"));
	}

	[Fact]
	public void MoreGamesOpensTheStoreAddress()
	{
		GameSession game = new GameSession().ToMenu().Do("tap More");
		Assert.Contains("OpenURL: https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en", game.Log);
	}

	[Fact]
	public void SettingsTurnsTheMicOnAndOffAndBackReturnsToTheMenu()
	{
		GameSession game = new GameSession().ToMenu().Do("tap Settings", "wait 0.1");
		Assert.True(GameSession.Shows("OptoutOn"));
		Assert.False(GameSession.Shows("OptoutOFF"));

		game.Do("tap OptoutOn");
		// OptoutOn turns the mic on and is swapped for OptoutOFF. OptoutOFF turns it off and swaps
		// back.
		Assert.True(ExternalInterfaceHandler.Instance.IsMicOn);
		Assert.True(GameSession.Shows("OptoutOFF"));
		Assert.False(GameSession.Shows("OptoutOn"));
		game.Do("tap OptoutOFF");
		Assert.False(ExternalInterfaceHandler.Instance.IsMicOn);
		Assert.True(GameSession.Shows("OptoutOn"));

		game.Do("tap BackToScreen", "wait 0.1");
		Assert.False(GameSession.Shows("Settings(Clone)"));
		Assert.True(GameSession.Shows("Mainpage"));
		Assert.Equal("200", GameSession.TextOf("TotalCoinCountTxt"));
	}

	[Fact]
	public void BackKeyOnTheMenuQuits()
	{
		new GameSession().ToMenu().Do("key Escape");
		// The back key on the menu is expected to set Engine.Quitting instead of opening another
		// screen.
		Assert.True(Engine.Quitting);
	}

	static int CountOf(string text, string part)
	{
		// Counts non-overlapping copies: removing every copy shortens the text by count ×
		// part.Length, so two copies of a 5-character part remove 10 characters, giving 10 / 5 =
		// 2. An empty part makes string.Replace throw ArgumentException.
		return (text.Length - text.Replace(part, "").Length) / part.Length;
	}
}

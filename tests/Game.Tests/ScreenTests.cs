/*
 * Checks screen fitting, sounds, button and coin animations, and the ScreenManager that loads
 * screens by name. Tests call LoadScreen on the scene's ScreenManager directly, then send taps and
 * waits. They look at which clones are shown and which textures objects carry.
 */
using System.Linq;
using Headless;
using UnityEngine;
using Xunit;

public class ScreenTests : GameTests
{
	static ScreenManager SceneScreenManager()
	{
		// Unity's GameObject.Find returns null when no active object has this name, and the
		// GetComponent call then throws NullReferenceException.
		return GameObject.Find("ScreenManager").GetComponent<ScreenManager>();
	}

	[Fact]
	public void TheScreenFitsTheBaseSizeAndItsTextsFollow()
	{
		new GameSession().ToMenu();
		Rect viewport = Camera.main.rect;
		Assert.Equal(0f, viewport.x);
		Assert.Equal(1f, viewport.width);
		// 550 × 320 / 735 ≈ 239.5 px of the 480 px screen gives a viewport height of about 0.499,
		// centred with y = (1 − h) / 2.
		Assert.Equal(550f * 320 / 735 / 480, viewport.height, 4);
		Assert.Equal((1 - viewport.height) / 2, viewport.y, 4);
		// Text offsets scale by the same 320/735 factor, so −8 becomes about −3.483.
		Assert.Equal(-8f * 320 / 735, GameObject.Find("BonusText").guiText.pixelOffset.y, 4);
	}

	[Fact]
	public void SoundsAndButtonAndCoinAnimationsPlay()
	{
		GameSession game = new GameSession().ToMenu();
		Assert.Contains("[sound] background music", game.Log);
		Transform coin = GameObject.Find("BonusCoin").transform;
		float spin = coin.localScale.x;
		game.Do("wait 0.05");
		// The bonus coin's x scale must change within 0.05 s.
		Assert.NotEqual(spin, coin.localScale.x);

		Vector3 size = GameObject.Find("BonusCoinsBaseBtn").transform.localScale;
		game.Do("down 60 60");
		// Pressing scales the button to 80% and releasing restores it, checked to 5 decimals.
		Assert.Equal(size.x * 0.8f, GameObject.Find("BonusCoinsBaseBtn").transform.localScale.x, 5);
		game.Do("up");
		Assert.Equal(size.x, GameObject.Find("BonusCoinsBaseBtn").transform.localScale.x, 5);

		// The press and release at (60,60) fall on the bonus button, so WatchVideoBtn can be
		// tapped now.
		game.Do("tap WatchVideoBtn", "wait 5", "tap ClaimBonusBtn", "wait 0.4");
		Assert.True(GameSession.Shows("Coinadd(Clone)"));
		game.Do("wait 2");
		Assert.False(GameSession.Shows("Coinadd(Clone)"));
		// Once the coin-add animation is gone, the bonus coin's x scale is exactly 0.16.
		Assert.Equal(0.16f, coin.localScale.x);
	}

	[Fact]
	public void ScreensLoadedByNameAnswerTheirItemsAndReplaceTheScreenBefore()
	{
		GameSession game = new GameSession().ToMenu();
		SceneScreenManager().LoadScreen("ChartSelection");
		// The tap at (160,200) on the chart screen replaces ChartSelection with Steven.
		game.Do("wait 0.1", "tap 160 200", "wait 0.1");
		Assert.False(GameSession.Shows("ChartSelection(Clone)"));
		Assert.True(GameSession.Shows("Steven(Clone)"));

		// Back starts disabled: a tap on it is not sent (it would step before the first patient).
		Assert.Equal("previous locked", Engine.TextureOf(GameObject.Find("Back").guiTexture).name);
		// The tap on the locked Back does nothing, so one forword step gives patient 2.
		game.Do("tap Back", "tap forword");
		Assert.Equal("patient 2", Engine.TextureOf(GameObject.Find("Steven").guiTexture).name);
		Assert.False(GameSession.Shows("NewBadge"));
		game.Do("tap forword");
		Assert.True(GameSession.Shows("NewBadge"));
		game.Do("tap Back");
		Assert.Equal("patient 2", Engine.TextureOf(GameObject.Find("Steven").guiTexture).name);

		game.Do("tap Steven", "wait 0.1");
		Assert.True(GameSession.Shows("manager(Clone)"));
		Assert.True(GameSession.Shows("FirstLevel1(Clone)"));
		Assert.False(GameSession.Shows("Steven(Clone)"));
	}

	[Fact]
	public void TheMenuScreensChainAndAnUnknownScreenLeavesTheCurrentOne()
	{
		GameSession game = new GameSession().ToMenu();
		SceneScreenManager().LoadScreen("MainMenu");
		game.Do("wait 0.1", "tap Moregames", "wait 0.1");
		Assert.True(GameSession.Shows("LevalSelection(Clone)"));

		game.Do("tap WorkShop", "wait 0.1");
		// WorkShop names an empty screen. That is logged, and LevalSelection stays up.
		Assert.Contains("has no screen named ''", game.Log);
		Assert.True(GameSession.Shows("LevalSelection(Clone)"));
		game.Do("tap Return.", "wait 0.1");
		Assert.True(GameSession.Shows("MainMenu(Clone)"));
		Assert.False(GameSession.Shows("LevalSelection(Clone)"));

		SceneScreenManager().LoadScreen("GlobalBuyPopUp");
		game.Do("wait 0.1", "tap BuyBtn");
		// A tap on a GlobalBuyPopUp button is logged by the derived handler with the button's
		// name.
		Assert.Contains("In Derived class event handle : BuyBtn", game.Log);
	}

	[Fact]
	public void AHelpScreensBackButtonReturnsToTheLevel()
	{
		GameSession game = new GameSession().ToLevel(6, "TOOL3").Play().Do("down 116 417", "wait 0.1");
		Assert.True(GameSession.Shows("Tartarteeth(Clone)"));
		game.Do("move 245 100", "up", "wait 0.1");
		Assert.False(GameSession.Shows("Tartarteeth(Clone)"));
		Assert.True(GameSession.Shows("FirstLevel1(Clone)"));
	}
}

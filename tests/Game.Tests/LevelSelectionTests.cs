/*
 * Checks the level-selection screen. Each test starts a fresh GameSession, seeds PlayerPrefs where
 * a case needs stored progress, then sends tap, key and wait command lines. It asserts on the
 * recorded GUI calls, the labels and which objects are shown. Pixel coordinates assume the 320x480
 * screen.
 */
using System.Linq;
using Headless;
using UnityEngine;
using Xunit;

public class LevelSelectionTests : GameTests
{
	// Patient buttons of level selection on the 320x480 screen, three a row.
	static bool IsPatientButton(GUICall call)
	{
		// Patient buttons are told from other buttons only by their width. Matching 54.2 within
		// 0.1 absorbs float rounding in the layout, so any change to the button width or the
		// screen size breaks every count below.
		return call.Kind == "button" && System.Math.Abs(call.Rect.width - 54.2f) < 0.1f;
	}

	[Fact]
	public void LevelSelectionListsTheLevelsPatientsWithTheirStarsCoinsAndProblems()
	{
		GameSession game = new GameSession().ToLevelSelection();
		Assert.Equal(3, game.Gui.Count(IsPatientButton));
		Assert.True(game.ShowsLabel("Steve"));
		Assert.True(game.ShowsLabel("5"));
		Assert.True(game.ShowsLabel("40"));
		Assert.True(game.ShowsLabel("Brush off the dirt"));

		// (102,122) lands on the second patient button. After 0.6 s of frames, the second
		// patient's name, stars and coins are expected.
		game.Do("tap 102 122", "wait 0.6");
		Assert.True(game.ShowsLabel("Agnes"));
		Assert.True(game.ShowsLabel("4"));
		Assert.True(game.ShowsLabel("50"));
	}

	[Fact]
	public void HomeAndTheBackKeyReturnToTheMenu()
	{
		new GameSession().ToLevelSelection().Do("tap 24 31", "wait 0.1");
		Assert.True(GameSession.Shows("Mainpage"));
		Assert.False(GameSession.Shows("LevelSelection"));

		new GameSession().ToLevelSelection().Do("key Escape");
		Assert.True(GameSession.Shows("Mainpage"));
		Assert.False(GameSession.Shows("LevelSelection"));
	}

	[Fact]
	public void ATreatedPatientIsDimmedAndCannotBeSelected()
	{
		GameSession game = new GameSession().ToMenu();
		// The level is launched once and all three patients of level 1 are unlocked, but only the
		// first is treated. This is written before Play opens level selection, so the screen is
		// built from these prefs.
		PlayerPrefs.SetInt("CURRENT_LEVEL_LAUNCH1", 1);
		for (int patient = 1; patient <= 3; patient++)
		{
			PlayerPrefs.SetString("LEVEL_NO:1PATIENT_NO:" + patient + "BOOL", "TRUE");
			PlayerPrefs.SetString("LEVEL_NO:1PATIENT_NO:" + patient + "TREATED_BOOL", patient == 1 ? "TRUE" : "FALSE");
		}
		game.Do("tap Play", "wait 1");
		Assert.Equal(0.5f, game.Gui.First(IsPatientButton).Color.a);
		Assert.True(game.ShowsLabel("Agnes"));

		// A tap on the dimmed first button must leave Agnes showing, so the treated patient is not
		// selected.
		game.Do("tap 40 122", "wait 0.6");
		Assert.True(game.ShowsLabel("Agnes"));
	}

	[Fact]
	public void ALockedPatientShowsAClockUntilItsMinuteHasPassed()
	{
		GameSession game = new GameSession().ToLevelSelection().Do("tap 24 31", "wait 0.1");
		// The unlock time is stored as DateTime.ToBinary text. Writing "now" means the wait has
		// just begun.
		PlayerPrefs.SetString("LEVEL_NO:1PATIENT_NO:3", System.DateTime.Now.ToBinary().ToString());
		PlayerPrefs.SetString("LEVEL_NO:1PATIENT_NO:3BOOL", "FALSE");
		game.Do("tap Play", "wait 1");
		Assert.NotNull(game.Drawn("clock"));
		Assert.Equal(2, game.Gui.Count(IsPatientButton));

		game.Do("tap 24 31", "wait 0.1");
		// 3630 seconds in the past is far enough back for the lock to be over, so the clock goes
		// and all three buttons return.
		PlayerPrefs.SetString("LEVEL_NO:1PATIENT_NO:3", System.DateTime.Now.AddSeconds(-3630).ToBinary().ToString());
		game.Do("tap Play", "wait 1");
		Assert.Null(game.Drawn("clock"));
		Assert.Equal(3, game.Gui.Count(IsPatientButton));
	}
}

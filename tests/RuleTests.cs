/*
 * Checks the rules behind the jobs, one case for each branch, by reaching into the singletons:
 * after Play starts level 0, some tests overwrite ScManager.Instance.CurLevelId and call
 * UiManager.Instance.FncSoldiersSpawned so the mission time is worked out again for that level and
 * soldier count. Other tests kill or deactivate soldiers, or damage the player, with sent
 * messages, then check the saved unlock, the result panel and the time scale.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules the jobs rest on, a case for each branch.
/// </summary>
public class RuleTests : GameTest {

	/// <summary>
	/// Before any frame the time shows raw seconds; level 0 gives 45 per soldier, level 1 gives 40,
	/// level 2 gives 30, level 3 gives 15 and level 10 gives 7.5, so 3 soldiers make 22.5.
	/// </summary>
	[Theory]
	[InlineData (0, 2, "90")]
	[InlineData (1, 2, "80")]
	[InlineData (2, 2, "60")]
	[InlineData (3, 2, "30")]
	[InlineData (10, 3, "22.5")]
	public void MissionTimeDependsOnTheLevel(int levelId, int soldiers, string time) {
		Run ("press Btn_Play");
		// The level has to be set before the soldier count, which is the call that works out the
		// time again.
		ScManager.Instance.CurLevelId = levelId;
		UiManager.Instance.FncSoldiersSpawned (soldiers);
		Assert.Equal (time, Text ("Txt_Time"));
	}

	[Theory]
	[InlineData (10, 9, "01:07", 255)]
	[InlineData (1, 1, "00:39", 255)]
	[InlineData (10, 1, "00:07", 0)]
	public void TimerTextByTimeLeft(int levelId, int soldiers, string text, float green) {
		Run ("press Btn_Play");
		ScManager.Instance.CurLevelId = levelId;
		UiManager.Instance.FncSoldiersSpawned (soldiers);
		// One 0.05 s frame turns 67.5 into "01:07", 40 into "00:39" and 7.5 into "00:07"; only
		// that last one, under ten seconds, turns the green to 0.
		Run ("wait 0.05");
		Assert.Equal (text, Text ("Txt_Time"));
		Assert.Equal (green, Get<Text> ("Txt_Time").color.g);
	}

	[Fact]
	public void MissionWithOneSoldierLeftPassesTwoSecondsAfterItDies() {
		// The shot kills Soldier (1) and deactivating it leaves one soldier standing; its death
		// then still waits two seconds.
		Run ("press Btn_Play", "press Btn_Fire", "send Soldier (1) FncDeactivate", "send Soldier (2) ApplyDamage 100");
		Assert.False (Shown ("Pnl_MissionComplete"));
		Run ("wait 2.1");
		Assert.Equal ("Level Passed", Text ("Txt_MissionComplete"));
	}

	[Fact]
	public void MissionWithNoSoldierLeftPassesAtOnce() {
		// Deactivating both soldiers without a kill passes the level at once, without the
		// two-second wait.
		Run ("press Btn_Play", "send Soldier (1) FncDeactivate", "send Soldier (2) FncDeactivate");
		Assert.Equal ("Level Passed", Text ("Txt_MissionComplete"));
	}

	[Theory]
	[InlineData (0, 0, false, 0)]
	[InlineData (0, 5, true, 5)]
	[InlineData (19, 19, true, 19)]
	public void UnlockedLevelIsSavedOnAPassOnlyNeverLoweredNorPastTheLast(int levelId, int unlocked, bool pass, int expected) {
		PlayerPrefs.SetInt ("UnlockedLevelId", unlocked);
		StartLevel (levelId);
		if (pass)
			KillBoth ();
		else
			Run ("send Player ApplyDamage 100");
		Run ("wait 2.1");
		Assert.Equal (expected, PlayerPrefs.GetInt ("UnlockedLevelId"));
		if (pass) {
			Run ("press Btn_NextLevel");
			// Next from id 0 opens id 1, shown as "Level: 2"; from id 19 it stays on id 19, shown
			// as "Level: 20".
			Assert.Equal ("Level: " + (levelId == 19 ? 20 : levelId + 2), Text ("Txt_Level"));
		}
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void InterstitialOnTheResultPanelShowsOnlyWhenReady(bool ready) {
		// The bool turns into "True" or "False" in the command.
		Run ("press Btn_Play", "send Canvas FncStatusAdmobInterstitialAd " + ready, "send Player ApplyDamage 100");
		Assert.Equal (ready, Shown ("Pnl_AdvertLoading"));
		Run ("wait 1.1");
		Assert.False (Shown ("Pnl_AdvertLoading"));
		Assert.Equal (ready, Log.Contains ("Admob: interstitial shown"));
		Assert.True (Shown ("Pnl_MissionComplete"));
		Assert.Equal (0, Time.timeScale);
	}

	[Theory]
	[InlineData ("press Btn_Pause")]
	[InlineData ("send Player ApplyDamage 100")]
	public void QuitNoKeepsTheGamePausedBehindAnotherPanel(string openPanel) {
		// With a pause panel or result panel behind it, Quit No closes only the dialog and the
		// game stays paused.
		Run ("press Btn_Play", openPanel, "escape", "press Btn_QuitNo");
		Assert.False (Shown ("Pnl_Quit"));
		Assert.Equal (0, Time.timeScale);
	}
}

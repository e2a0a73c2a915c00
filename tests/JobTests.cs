/*
 * xUnit tests that each drive one job of the game through the scene Play.MainScene builds, then
 * check model values, view texts and the lines the stubs print. Each test gets a fresh scene and a
 * save file of its own from GameTest. Tests that need saved progress write PlayerPrefs first and
 * build the scene again, so Start reads it. Game time passes only through Engine.Frame, so idle
 * income and the tournament clock move only when a test calls it.
 */
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using EnhancedUI.EnhancedScroller;
using Main;
using Main.Model;
using Main.View;
using UnityEngine;
using Xunit;

namespace Tests {
	/// <summary>
	/// One test a job of the game, through the scene as the game builds it.
	/// </summary>
	public class JobTests : GameTest {
		[Fact]
		public void StartLoadsSavedProgressAndStartsTrackingOnce () {
			PlayerPrefs.SetString (Global.DB_DIAMOND_KEY, "1500");
			PlayerPrefs.SetString (Level.KEY_LEVEL, "3");
			PlayerPrefs.SetString (Rebirth.KEY, "2");
			PlayerPrefs.SetString (PickAxe.KEY, "2");
			PlayerPrefs.SetString ("Stone Extractor", "1");
			PlayerPrefs.SetString (Main.Model.Accessory.PLAYER_SKIN, "Sheriff Outfit");
			// firstTime is static, and Engine.Reset does not clear it, so an earlier build may
			// have cleared it. Setting it true makes this run behave as a first launch.
			Main.Controller.Root.firstTime = true;
			// Starting from 0 lets the last assert prove that Start set NeverSleep.
			Screen.sleepTimeout = 0;

			scene = Play.MainScene.Build ();
			// Building twice checks that tracking starts only once across builds, while the game
			// view is sent on each build.
			scene = Play.MainScene.Build ();

			BottomCanvas bottom = scene.view.bottomCanvas;
			// The saved "1500" is formatted as 1500 * 100 / 1000 = 150, floored, then / 100 = 1.5,
			// giving "1.5K". Two rebirths show as "Bonus 20%", and one shows as 10% in the rebirth
			// test.
			Assert.Equal (new[] { "1.5K", "DPC 73", "DPS 500", "Lv 3", "Bonus 20%" },
				new[] { bottom.diamondText.text, bottom.dpcText.text, bottom.dpsText.text, bottom.levelText.text, bottom.bonusText.text });
			// Tool.RefreshAll shows a tool only when its level is above 0. The first tool, Wood
			// Extractor, is at level 0; the second is the saved Stone Extractor at level 1.
			Assert.Equal (new[] { false, true }, scene.view.tools.tools.Take (2).Select (tool => tool.activeSelf));
			// Accessory.RefreshAll mirrors each accessory's active flag, and the saved skin
			// switches on the second one.
			Assert.Equal (new[] { false, true }, scene.view.accessories.accessories.Take (2).Select (accessory => accessory.activeSelf));
			string printed = Printed ();
			Assert.Single (Regex.Matches (printed, "analytics: start tracking"));
			Assert.Equal (2, Regex.Matches (printed, "analytics: view Game View").Count);
			Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		}

		[Fact]
		public void MiningRaisesDiamondsAndLevel () {
			// Each tap at pickaxe level 0 with no rebirth gives 1 diamond and 1 experience.
			for (int i = 0; i < 11; i++) {
				scene.controller.player.Mine ();
			}
			// 11 experience passes the first level's cap of 10.
			Assert.Equal ((11L, 1L), (scene.model.diamond.count, scene.model.level.level));
			Assert.Equal ("11", scene.view.bottomCanvas.diamondText.text);
			// MainScene names each AudioClip after its field, so the mining sound prints as
			// "miningClip".
			Assert.Contains ("sound: miningClip", Printed ());
		}

		[Fact]
		public void ToolsEarnEverySecondWithTheRebirthBonusAndTheBalanceIsKept () {
			// The values are saved before the rebuild so Start reads them. Wood Extractor at level
			// 2 gives 200 DPS.
			PlayerPrefs.SetString ("Wood Extractor", "2");
			PlayerPrefs.SetString (Rebirth.KEY, "1");
			scene = Play.MainScene.Build ();
			// CollectIdleIncome is first due at 1 s with a 1 s rate. Each frame runs it once:
			// (long)(200 * 1.1) = 220, twice gives 440.
			Engine.Frame (1);
			Engine.Frame (1);
			// 2 s at 200 DPS and 10 % bonus.
			Assert.Equal (440, scene.model.diamond.count);
			// Collect saves the balance on every tick, so the rebuilt scene shows it.
			scene = Play.MainScene.Build ();
			Assert.Equal ("440", scene.view.bottomCanvas.diamondText.text);
		}

		[Fact]
		public void ShopListsThePickaxeTheToolsAndRebirth () {
			EnhancedScrollerCellView[] cells = scene.controller.shop.myScroller.cells.ToArray ();
			// 17 rows: the pickaxe, the 15 tools MainScene creates objects for, and rebirth last.
			Assert.Equal (17, cells.Length);
			// Row reads the four texts and the sprite name. MainScene names sprites[i] "Sprite i".
			Assert.Equal (new[] { "Pick Axe", "Lv 1", "25", "+ 33 DPC", "Sprite 15" }, Row (cells [0]));
			Assert.Equal (new[] { "Wood Extractor", "LV 1", "330", "+ 100 DPS", "Sprite 0" }, Row (cells [1]));
			// 6,000,000,000,000 steps through the K, M and B units to T: 6e12 * 100 / 1e12 = 600,
			// then / 100 = 6, giving "6T".
			Assert.Equal (new[] { "Rebirth", "Bonus", "6T", "+ DPC / DPS 10%", "Sprite 16" }, Row (cells [16]));
		}

		private static string[] Row (EnhancedScrollerCellView cell) {
			ShopCell shopCell = (ShopCell)cell;
			return new[] { shopCell.nameInShopText.text, shopCell.topRightText.text, shopCell.bottomLeftText.text, shopCell.bottomRightText.text, shopCell.itemImage.sprite.name };
		}

		[Fact]
		public void BuyingALevelPaysAndSavesItOrPlaysTheErrorSound () {
			// 24 is one short of the 25 the pickaxe row asks, so the buy is refused and nothing
			// changes.
			scene.model.diamond.count = 24;
			((ShopCell)scene.controller.shop.myScroller.cells [0]).Buy ();
			Assert.Equal ((24L, 0L), (scene.model.diamond.count, scene.model.pickaxe.lv));
			Assert.Equal ("sound: errorClip\n", Printed ());

			// 25 + 330 pays for the pickaxe and the first tool exactly, leaving 0.
			scene.model.diamond.count = 25 + 330;
			((ShopCell)scene.controller.shop.myScroller.cells [0]).Buy ();
			scene.controller.shop.Buy ("Wood Extractor");
			Assert.Equal ((0L, 1L, 1L), (scene.model.diamond.count, scene.model.pickaxe.lv, scene.model.tools.tools [0].level));
			Assert.Equal (("1", "1"), (PlayerPrefs.GetString (PickAxe.KEY), PlayerPrefs.GetString ("Wood Extractor")));
			// The shop rows are rebuilt after a buy, so the pickaxe row shows the next level.
			Assert.Equal ("Lv 2", ((ShopCell)scene.controller.shop.myScroller.cells [0]).topRightText.text);
			Assert.Equal ("DPS 100", scene.view.bottomCanvas.dpsText.text);
			Assert.True (scene.view.tools.tools [0].activeSelf);
			// One ching per successful buy. The earlier error line was already read by Printed.
			Assert.Equal ("sound: chingClip\nsound: chingClip\n", Printed ());
		}

		[Fact]
		public void RebirthResetsProgressForABonusAndClosesThePanels () {
			// 6T is exactly the rebirth price shown in the shop row.
			scene.model.diamond.count = 6000000000000L;
			scene.model.pickaxe.lv = 3;
			scene.model.level.level = 4;
			scene.model.tools.tools [0].level = 2;
			// A panel is opened so the test can see that rebirth closes all of them.
			scene.controller.canvas.panels [0].SetActive (true);

			scene.controller.shop.Buy ("Rebirth");

			Assert.Equal (1, scene.model.rebirth.count);
			Assert.Equal ((0L, 0L, 0L, 0L), (scene.model.diamond.count, scene.model.pickaxe.lv, scene.model.level.level, scene.model.tools.tools [0].level));
			Assert.Equal ("Bonus 10%", scene.view.bottomCanvas.bonusText.text);
			Assert.False (scene.controller.canvas.AnyOpened ());
			Assert.False (scene.view.tools.tools [0].activeSelf);
		}

		[Fact]
		public void OneSkinAtATimeBesideTheDecorationsAndTheyAreKept () {
			GameObject[] shown = scene.view.accessories.accessories;
			AccessoryCell gangsterSuit = (AccessoryCell)scene.controller.accessory.myScroller.cells [0];
			// 100000 * 100 / 1000 = 10000, then / 100 = 100, giving "100K".
			Assert.Equal (("Gangster Suit", "100K", "Sprite 21"), (gangsterSuit.accessoryName.text, gangsterSuit.cost.text, gangsterSuit.image.sprite.name));
			gangsterSuit.Buy ();
			Assert.False (shown [0].activeSelf);
			Assert.Equal ("sound: errorClip\n", Printed ());

			// The sum pays for the three accessories exactly, as the zero balance below shows.
			scene.model.diamond.count = 100000 + 10000000 + 100000000;
			gangsterSuit.Buy ();
			Assert.True (shown [0].activeSelf);
			scene.controller.accessory.Buy ("Octono");
			scene.controller.accessory.Buy ("Sheriff Outfit");
			// The second skin turns the first one off, while the decoration stays on.
			Assert.Equal (new[] { false, true, true }, shown.Take (3).Select (accessory => accessory.activeSelf));
			Assert.Equal (0, scene.model.diamond.count);
			Assert.Equal ("sound: chingClip\nsound: chingClip\nsound: chingClip\n", Printed ());

			// The rebuilt scene reads the saved flags, so the same objects show.
			scene = Play.MainScene.Build ();
			Assert.Equal (new[] { false, true, true }, scene.view.accessories.accessories.Take (3).Select (accessory => accessory.activeSelf));
		}

		[Fact]
		public void QuestsShowCompletionFromTheLiveStateWhenOpened () {
			GameObject panel = scene.controller.canvas.panels [3];
			EnhancedScroller list = Find<Main.Controller.Quest> ().myScroller;
			// The quest list loads in OnEnable, which the stub's SetActive calls only on a
			// hidden-to-shown change; hence the off-then-on below.
			panel.SetActive (true);
			Assert.Equal (20, list.cells.Count);
			Assert.False (((QuestCell)list.cells [0]).completed.activeSelf);

			scene.model.diamond.count = 1000;
			// The adventure score is read from the save under the shared key.
			PlayerPrefs.SetString (Global.DB_ADV1_SCORE_KEY, "20");
			panel.SetActive (false);
			panel.SetActive (true);

			QuestCell[] quests = list.cells.Cast<QuestCell> ().ToArray ();
			// With 1000 diamonds and a score of 20, only quests 0 and 15 count as complete.
			Assert.Equal (new[] { 0, 15 }, Enumerable.Range (0, 20).Where (i => quests [i].completed.activeSelf));
			Assert.Equal (("Novice of Mining", "Sprite 17"), (quests [0].questName.text, quests [0].image.sprite.name));
			// Completed quest 0 keeps a white icon, and unfinished quest 1 gets a gray background.
			Assert.Equal ((Color.white, Color.gray), (quests [0].image.color, quests [1].background.color));
			Assert.NotEqual (Color.gray, quests [0].background.color);
		}

		[Fact]
		public void AnAdventureShowsTheSplashAndLoadsItsScene () {
			((AdventureCell)scene.controller.adventure.myScroller.cells [0]).Buy ();
			Assert.True (scene.controller.canvas.splash.activeSelf);
			// The stubs print in call order: the click sound, the banner, the analytics view, then
			// the scene load.
			Assert.Equal ("sound: clickClip\nad: banner\nanalytics: view Adventure 1 View\nload scene: Adventure_1\n", Printed ());
		}

		[Fact]
		public void TheLadderRanksByDiamondsAndCountsDownToMidnight () {
			EnhancedScroller ladder = Find<Main.Controller.Tournament> ().myScroller;
			Assert.Equal (100, ladder.cells.Count);
			// One second of game time lets the countdown's repeating call run, which SyncTimeLeft
			// formats as hh:mm:ss.
			Engine.Frame (1);
			Assert.Matches (@"^\d\d:\d\d:\d\d$", scene.view.tournament.timeLeftText.text);

			// More than any bot makes in a day.
			scene.model.diamond.count = 9000000000000L;
			// Four more seconds pass, so due repeating calls run with the new balance.
			Engine.Frame (4);
			TournamentCell first = (TournamentCell)ladder.cells [0];
			// 9e12 formats to "9T" the same way 6T does. "User" is the name shown before
			// registering.
			Assert.Equal (("#1", "User", "9T"), (first.rank.text, first.playerName.text, first.diamond.text));
		}

		[Fact]
		public void RegistrationTakesATrimmedNameOfOneTo16Characters () {
			Main.Controller.Tournament tournament = Find<Main.Controller.Tournament> ();
			Main.View.Tournament view = scene.view.tournament;
			tournament.EnterRegistration ();
			// Spaces only, empty once trimmed.
			view.nameInput.text = "   ";
			tournament.Register ();
			Assert.Equal ("Name can't be empty", view.infoText.text);
			// 17 characters, one over the limit.
			view.nameInput.text = new string ('a', 17);
			tournament.Register ();
			Assert.Equal ("Name is too long", view.infoText.text);
			Assert.Equal (2, Regex.Matches (Printed (), "sound: errorClip").Count);
			Assert.Equal ((true, false), (view.registration.activeSelf, view.ladder.activeSelf));

			// Sixteen characters once the surrounding spaces are trimmed.
			view.nameInput.text = " AliceTheMiner123 ";
			tournament.Register ();
			Assert.Equal ((false, true), (view.registration.activeSelf, view.ladder.activeSelf));
			// With no diamonds, the registered name sits in the last of the 100 rows.
			Assert.Equal ("AliceTheMiner123", ((TournamentCell)tournament.myScroller.cells [99]).playerName.text);
		}

		[Fact]
		public void BotScoresAndNumbersDoNotDependOnTheDeviceCulture () {
			CultureInfo culture = CultureInfo.CurrentCulture;
			// de-DE writes decimals with a comma, so parsing or formatting that follows the
			// current culture would give other values.
			CultureInfo.CurrentCulture = new CultureInfo ("de-DE");
			try {
				scene = Play.MainScene.Build ();
				Assert.Equal (0.9, scene.model.tournament.players [0].percent);
				Assert.Equal ("1.5K", Main.Util.NumberFormatter.format (1500));
			} finally {
				// Restored so later tests run in the former culture.
				CultureInfo.CurrentCulture = culture;
			}
		}

		[Fact]
		public void NumbersShowWithAUnitAndUpToTwoDecimalsCut () {
			long[] numbers = { 999, 1999, 1000000, 2345678901, 100000000000000 };
			// 1999 gives 199.9, floored to 199, so "1.99K". 2345678901 gives 234.56..., floored to
			// 234, so "2.34B". T is the last unit, so 1e14 stays "100T". "0.##" drops trailing
			// zeros, so 1000000 gives "1M".
			Assert.Equal (new[] { "999", "1.99K", "1M", "2.34B", "100T" }, numbers.Select (Main.Util.NumberFormatter.format));
		}

		[Fact]
		public void SoundTogglesWithItsLabelAndRateOpensTheStorePage () {
			Main.Controller.Setting setting = Find<Main.Controller.Setting> ();
			// ToggleSound mutes the listener, and the label then reads "Sound On".
			setting.ToggleSound ();
			Assert.Equal ((0f, "Sound On"), (AudioListener.volume, scene.view.settings.audioText.text));
			scene.controller.player.Mine ();
			// Only the toggle's own click is printed. The stub's PlayOneShot prints nothing at
			// volume 0, so the mining sound is silent.
			Assert.Equal ("sound: clickClip\n", Printed ());
			setting.ToggleSound ();
			Assert.Equal ((1f, "Sound Off"), (AudioListener.volume, scene.view.settings.audioText.text));
			setting.Rate ();
			Assert.Contains ("open url: market://details?id=", Printed ());
		}

		[Fact]
		public void TheBackKeyClosesThePanelsElseQuits () {
			scene.controller.canvas.panels [0].SetActive (true);
			Engine.Press (KeyCode.Escape);
			// A zero-second frame runs Update with Escape down. The first press closes the open
			// panel, and the second, with no panel open, quits.
			Engine.Frame (0);
			Assert.Equal ((false, false), (scene.controller.canvas.AnyOpened (), Engine.quit));
			Engine.Press (KeyCode.Escape);
			Engine.Frame (0);
			Assert.True (Engine.quit);
		}

		[Fact]
		public void ResetAllClearsTheSavedProgress () {
			scene.controller.player.Mine ();
			// After ResetAll the rebuilt scene reads nothing back: no diamonds and no experience.
			scene.ResetAll ();
			scene = Play.MainScene.Build ();
			Assert.Equal ((0L, 0L), (scene.model.diamond.count, scene.model.level.experience));
		}
	}
}

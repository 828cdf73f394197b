/*
 * Checks the quest-facing UI flows. NewUIWorld adds the game, event, dialog and quest managers
 * plus a UIManager, waits for the quest login and returns a new QuestUIManager. Each flow opens
 * with callbacks and is stepped until its status enum reaches OPEN or IDLE; then the windows under
 * the main canvas and the callback results are checked.
 */
using System.Collections.Generic;
using System.Linq;
using Quest;
using SAO.Event;
using SAO.Game;
using SAO.UI;
using UnityEngine;
using Xunit;

public class QuestUITests : WorldTest
{
	static QuestUIManager NewUIWorld()
	{
		var managers = TestWorld.NewWithDb();
		managers.AddComponent<GameManager>().m_fieldID = 1;
		managers.AddComponent<EventManager>();
		managers.AddComponent<DialogManager>();
		var quest = managers.AddComponent<QuestManager>();
		new GameObject("UI").AddComponent<UIManager>();
		TestWorld.Run(() => quest.IsLoggedIn);
		return new GameObject("QuestUI").AddComponent<QuestUIManager>();
	}

	static Transform MainCanvas { get { return UIManager.Instance.GetCanvas(UIManager.CanvasType.Main); } }

	[Fact]
	public void NpcMenuOpensChoosesAndClosesByScript()
	{
		var ui = NewUIWorld();
		var statuses = new List<eNpcMenuStatus>();
		var results = new List<int>();
		// A status is recorded only when it changes, so the run must pass through exactly LOADING
		// and then OPEN.
		ui.OpenNpcMenu(10, 501, r => results.Add(r));
		TestWorld.Run(() =>
		{
			if (statuses.LastOrDefault() != ui.NpcMenuStatus) statuses.Add(ui.NpcMenuStatus);
			return ui.NpcMenuStatus == eNpcMenuStatus.OPEN;
		});
		Assert.Equal("LOADING OPEN", string.Join(" ", statuses));
		var menu = MainCanvas.GetComponentInChild<NpcMenu>();
		Assert.Equal(new[] { "Talk", "Quests", "Shop" }, menu.Entries.Select(x => x.text));
		Assert.Equal("Menu", menu.Title);

		// Choosing entry 1, Quests, reports QUEST_LIST and sets the status back to IDLE; the menu
		// object is gone after the next frame.
		menu.Select(1);
		TestWorld.Run(() => results.Count == 1);
		Assert.Equal((int)eNpcMenuResult.QUEST_LIST, results[0]);
		Assert.Equal(eNpcMenuStatus.IDLE, ui.NpcMenuStatus);
		Host.Frame();
		Assert.False(menu);

		ui.OpenNpcMenu(10, 501, r => results.Add(r));
		TestWorld.Run(() => ui.NpcMenuStatus == eNpcMenuStatus.OPEN);
		// Closing by script reports 1 to both the opening callback and the close callback,
		// bringing results to three.
		ui.CloseNpcMenu(r => results.Add(r));
		TestWorld.Run(() => results.Count == 3);
		Assert.Equal(new[] { 1, 1 }, results.Skip(1));
		Assert.False(ui.IsNpcMenuOpen());

		// NPC 999 never leaves IDLE and calls nobody within 5 frames.
		ui.OpenNpcMenu(10, 999, r => results.Add(r));
		Host.RunFrames(5);
		Assert.Equal(eNpcMenuStatus.IDLE, ui.NpcMenuStatus);
		Assert.Equal(3, results.Count);

		// A quest list asset that does not load leaves the menu closed.
		ResourceManager.Instance.RemoveAssetBundle("quest");
		// The cached empty bundle stands where the quest list prefab would load from, so the open
		// fails.
		TestWorld.CacheEmptyBundle("ui/main/prefabs/quest");
		ui.OpenNpcMenu(10, 501, r => results.Add(r));
		Host.RunFrames(5);
		Assert.False(ui.IsNpcMenuOpen());
	}

	/// <summary>
	/// Each row gives the quest, the map-dialog answer (null where no dialog is expected) and the
	/// expected script result.
	/// </summary>
	[Theory]
	[InlineData(1002u, null, 1)]
	[InlineData(1003u, GameCommonDefine.DIALOG_RESULT.OK, 1)]
	[InlineData(1004u, GameCommonDefine.DIALOG_RESULT.CANCEL, 2)]
	public void QuestDetailOkAsksAboutTheMapForCharacterAndTowerQuests(uint questId, GameCommonDefine.DIALOG_RESULT? answer, int forScript)
	{
		var ui = NewUIWorld();
		var results = new List<eQuestDetailResult>();
		ui.OpenQuestDetail(questId, eQuestDetailWindowType.RECIEVE, r => results.Add(r));
		// The status reads LOADING straight after the call, before any frame has run.
		Assert.Equal(eQuestDetailStatus.LOADING, ui.QuestDetailStatus);
		TestWorld.Run(() => ui.QuestDetailStatus == eQuestDetailStatus.OPEN);
		var window = ui.QuestDetailWindow;
		Assert.Equal(questId, window.QuestId);
		Assert.Same(MainCanvas, window.transform.parent);

		window.OnClickOk();
		TestWorld.Run(() => ui.QuestDetailWindow == null);
		Assert.Equal(eQuestDetailStatus.IDLE, ui.QuestDetailStatus);
		// When the map dialog is shown, the result callback is held back until the dialog is
		// answered.
		if (answer.HasValue)
		{
			Assert.Empty(results);
			// The doubled backslash puts a literal backslash and n in the text, not a line break.
			Assert.Equal("Go to the quest's map?\\nThe map will change.", DialogManager.Instance.CurrentRequest.mainText);
			DialogManager.Instance.Select(answer.Value);
		}
		Assert.Single(results);
		Assert.Equal(forScript, ui.QuestDetailResultForScript);
		Host.Frame();
		Assert.False(window);
	}

	[Fact]
	public void QuestListsOpenAndCloseWithTheirDetailWindow()
	{
		var ui = NewUIWorld();
		QuestManager.Instance.Controller.QuestAccept(1001, null);
		QuestManager.Instance.Controller.QuestAccept(1003, null);
		var events = new List<string>();
		// The close callback records the list status at the moment it runs.
		ui.OpenQuestList(eQuestListMode.PROGRESS, () => events.Add("open"), () => events.Add("close " + ui.QuestListStatus));
		TestWorld.Run(() => ui.QuestListStatus == eQuestListStatus.OPEN);
		var list = ui.QuestListWindow;
		Assert.Equal(new[] { "open" }, events);
		Assert.Equal(new uint[] { 1001, 1003 }, list.QuestIds);
		Assert.Equal(new[] { "1001", "1003" }, list.transform.Cast<Transform>().Select(x => x.gameObject.name));
		// The list's RectTransformRaycast is expected to be disabled.
		Assert.False(list.GetComponent<SAO.UI.Input.RectTransformRaycast>().enabled);
		Assert.Equal(eQuestListMode.PROGRESS, ui.QuestListMode);

		// OnClickClose runs OnClose while the list still reads OPEN.
		list.OnClickClose();
		Assert.Equal("close OPEN", events.Last());
		ui.OpenQuestDetail(1001, eQuestDetailWindowType.PROGRESS, r => events.Add("detail " + r));
		TestWorld.Run(() => ui.QuestDetailStatus == eQuestDetailStatus.OPEN);
		// Closing the list first cancels the open detail window, and only then calls the close
		// callback, which sees CLOSE.
		ui.CloseQuestList(() => events.Add("closed " + ui.QuestListStatus));
		TestWorld.Run(() => ui.QuestListStatus == eQuestListStatus.IDLE);
		Assert.Equal(new[] { "detail CANCEL", "closed CLOSE" }, events.Skip(2));
		Assert.Equal(eQuestListMode.NONE, ui.QuestListMode);
		Host.Frame();
		Assert.False(list);

		// POSSIBLE loads its own prefab and lists 1002 and 1004, the quests not accepted above.
		ui.OpenQuestList(eQuestListMode.POSSIBLE);
		TestWorld.Run(() => ui.QuestListStatus == eQuestListStatus.OPEN);
		Assert.Equal("quest_list_possible(Clone)", ui.QuestListWindow.gameObject.name);
		Assert.Equal(new uint[] { 1002, 1004 }, ui.QuestListWindow.QuestIds);
		ui.CloseQuestList();
		TestWorld.Run(() => ui.QuestListStatus == eQuestListStatus.IDLE);

		// A character-quest list closes itself before its OnClose.
		ui.OpenQuestList(eQuestListMode.CHARA_QUEST, null, () => events.Add("chara " + ui.QuestListStatus));
		TestWorld.Run(() => ui.QuestListStatus == eQuestListStatus.OPEN);
		Assert.Equal(new uint[] { 1003 }, ui.QuestListWindow.QuestIds);
		ui.QuestListWindow.OnClickClose();
		TestWorld.Run(() => ui.QuestListStatus == eQuestListStatus.IDLE);
		Assert.Equal("chara CLOSE", events.Last());
	}

	[Fact]
	public void QuestClearPlaysShowsTheRewardAndDropsASecondRequest()
	{
		var ui = NewUIWorld();
		Assert.True(ui.IsQuestClearUINotActive());
		var finished = new List<string>();
		bool rewardShown = false;
		// A second request while the first is playing is dropped: its callback never runs.
		ui.ShowQuestClear(ok => finished.Add("first " + ok));
		ui.ShowQuestClear(ok => finished.Add("second " + ok));
		Assert.False(ui.IsQuestClearUINotActive());
		TestWorld.Run(() =>
		{
			// The flag is OR-ed on every frame, so a reward window shown at any point is counted.
			rewardShown |= QuestManager.Instance.m_QuestResult_UI.IsShowing;
			return finished.Count > 0;
		});
		Host.Frame();
		Assert.True(rewardShown);
		Assert.Equal(new[] { "first True" }, finished);
		Assert.True(ui.IsQuestClearUINotActive());
	}

	[Fact]
	public void ObjectInfoViewsWaitForTheManagersThenStandUnderTheNameCanvas()
	{
		TestWorld.NewWithDb();
		var root = new GameObject("UI");
		var info = root.AddComponent<ObjectInfoManager>();
		root.AddComponent<UIManager>();
		// Thirty frames without a GameManager do not create the info views.
		Host.RunFrames(30);
		Assert.Null(root.transform.Find("UICamera/MainCanvas/objectinfo_manager(Clone)"));
		new GameObject("Game").AddComponent<GameManager>();
		TestWorld.Run(() => root.transform.Find("UICamera/MainCanvas/objectinfo_manager(Clone)") != null);

		// Both loaders run side by side, and each adds one view under the manager prefab.
		info.StartCoroutine(info.LoadBattleLog());
		info.StartCoroutine(info.LoadBattleInfo());
		var views = root.transform.Find("UICamera/MainCanvas/objectinfo_manager(Clone)");
		TestWorld.Run(() => views.childCount == 2);
		Assert.NotNull(views.Find("battlelog(Clone)"));
		Assert.NotNull(views.Find("battleinfo(Clone)"));
	}
}

static class TransformExtensions
{
	/// <summary>
	/// Searches only the direct children, in sibling order, and returns the first T found; First
	/// throws if no child has one.
	/// </summary>
	public static T GetComponentInChild<T>(this Transform parent)
	{
		return parent.Cast<Transform>().Select(x => x.gameObject.GetComponent<T>()).First(x => x != null);
	}
}

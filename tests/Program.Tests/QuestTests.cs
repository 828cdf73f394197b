/*
 * Drives the quest system against the test database. NewQuestWorld sets up field 1, the event
 * manager and the activate-point store, and StartQuestManager waits until the quest manager
 * reports it is logged in. Accept reads the QuestAccept callback's result straight after the call,
 * so it returns null unless the callback ran synchronously. Progress comes from setting the
 * current game event master row and calling QuestUpdate_ByGameEvent, or from reporting defeated
 * enemies; TestWorld.Run steps frames until the asynchronous answers land.
 */
using System.Collections.Generic;
using System.Linq;
using Quest;
using SAO.Event;
using SAO.Game;
using SAO.Network.Packet;
using UnityEngine;
using Xunit;

public class QuestTests : WorldTest
{
	static QuestManager NewQuestWorld()
	{
		var managers = TestWorld.NewWithDb();
		// Field 1 matters: with field 0, a game event update is refused.
		managers.AddComponent<GameManager>().m_fieldID = 1;
		managers.AddComponent<EventManager>();
		managers.AddComponent<ActivatePointDataStore>();
		return StartQuestManager();
	}

	static QuestManager StartQuestManager()
	{
		var manager = new GameObject("Quest").AddComponent<QuestManager>();
		// Frames are stepped until login completes, so the returned manager is ready to take
		// requests.
		TestWorld.Run(() => manager.IsLoggedIn);
		return manager;
	}

	static void SetEvent(uint gameEventId)
	{
		// First throws if no master row has that id.
		EventManager.Instance.CurrentGameEventMaster = DbHelpeGameEvent.Instance.GetGameEventMasterAll().First(x => x.game_event_masterid == gameEventId);
	}

	static QuestRequestResult Accept(QuestManager manager, uint questId)
	{
		QuestRequestResult result = null;
		manager.Controller.QuestAccept(questId, (r, s) => result = r);
		return result;
	}

	[Fact]
	public void QuestProgressesByEventsAndDefeatsToCompletion()
	{
		var manager = NewQuestWorld();
		var completed = new List<uint>();
		manager.QuestCompleteAction = id => completed.Add(id);

		// Accepting 1001 is expected to start it at step 1 of 2, announce it and write exactly one
		// progress row to the player database.
		Assert.True(Accept(manager, 1001).IsSuccess);
		var status = manager.Controller.GetProgressQuestStatus(1001);
		Assert.Equal(QuestClientStatus.Accepted, status.status);
		Assert.Equal(1, status.step);
		Assert.Equal(2u, status.stepMax);
		Assert.Equal("Quest accepted", GameManager.Instance.AnnounceManager.Messages.Last().Value);
		Assert.Single(DbInstance.Instance.GetDatabase(SAOC_DB.playerdb).ExecuteQuery("SELECT * FROM TQuestProgress"));

		SetEvent(100);
		Assert.True(manager.Controller.QuestUpdate_ByGameEvent(1001));
		TestWorld.Run(() => status.step == 2);

		// One defeat of enemy 9001 is not enough: after 3 frames the step is still 2, and the
		// second defeat completes the quest.
		manager.Controller.NotifyEnemyDefeated(9001);
		Host.RunFrames(3);
		Assert.Equal(2, status.step);
		manager.Controller.NotifyEnemyDefeated(9001);
		TestWorld.Run(() => completed.Count == 1);
		Assert.True(manager.IsCleardQuest(1001));
		// A cleared quest no longer has a progress status.
		Assert.Null(manager.Controller.GetProgressQuestStatus(1001));

		// An activate event reaches its activate point through the master rows.
		Assert.True(Accept(manager, 1004).IsSuccess);
		SetEvent(103);
		Assert.True(manager.Controller.QuestUpdate_ByGameEvent(1004));
		TestWorld.Run(() => completed.Count == 2);
		Assert.Equal(new uint[] { 1001, 1004 }, completed);
	}

	[Fact]
	public void AcceptAndCancelRefusals()
	{
		var manager = NewQuestWorld();
		// An unknown id, a quest already held and a cleared quest are all refused, and the held
		// list keeps one entry.
		Assert.False(Accept(manager, 9999).IsSuccess);
		Assert.True(Accept(manager, 1001).IsSuccess);
		Assert.False(Accept(manager, 1001).IsSuccess);
		Assert.Single(manager.Controller.GetProgressQuestStatusList());

		manager.Controller.DbgQuestReceiveAndComplete(1003);
		Assert.True(manager.IsCleardQuest(1003));
		Assert.False(Accept(manager, 1003).IsSuccess);

		var results = new List<QuestRequestResult>();
		// 1001 is held but cannot be cancelled, and 1002 is not held; both calls return false and
		// report a failed result to their callbacks.
		Assert.False(manager.Controller.QuestCancel(1001, r => results.Add(r)));
		Assert.False(manager.Controller.QuestCancel(1002, r => results.Add(r)));
		Assert.Equal(2, results.Count(r => !r.IsSuccess));

		QuestStatus cancelled = null;
		manager.QuestCancelAction = s => cancelled = s;
		// A cancel that succeeds hands the cancelled status to QuestCancelAction and drops the
		// quest's progress.
		Assert.True(Accept(manager, 1002).IsSuccess);
		Assert.True(manager.Controller.QuestCancel(1002, r => results.Add(r)));
		Assert.True(results.Last().IsSuccess);
		Assert.Equal(1002u, cancelled.questId);
		Assert.Null(manager.Controller.GetProgressQuestStatus(1002));
	}

	[Fact]
	public void UpdatesWaitForTheirAnswerAndGameEventsNeedAFieldAndAHeldQuest()
	{
		var manager = NewQuestWorld();
		Accept(manager, 1002);
		var status = manager.Controller.GetProgressQuestStatus(1002);
		// The third argument reports three defeats at once; until the answer arrives, both the
		// quest and the controller read as updating.
		manager.Controller.NotifyEnemyDefeated(9002, 3);
		Assert.True(status.IsQuestUpdating);
		Assert.True(manager.Controller.IsQuestUpdating);
		TestWorld.Run(() => manager.IsCleardQuest(1002));
		Assert.False(status.IsQuestUpdating);
		Assert.False(manager.Controller.IsQuestUpdating);

		// Refused with no current event; refused with event 100 because 1001 is not held; and
		// event 101 is refused while the field is 0.
		Assert.False(manager.Controller.QuestUpdate_ByGameEvent(1001));
		SetEvent(100);
		Assert.False(manager.Controller.QuestUpdate_ByGameEvent(1001));
		GameManager.Instance.m_fieldID = 0;
		SetEvent(101);
		Assert.False(manager.Controller.QuestUpdate_ByGameEvent(1003));

		// A quest-list event accepts the quest it is called for.
		GameManager.Instance.m_fieldID = 1;
		var updates = new List<QuestRequestResult>();
		manager.QuestStatusUpdateAction = r => updates.Add(r);
		Assert.True(manager.Controller.QuestUpdate_ByGameEvent(1003));
		Assert.True(manager.Controller.IsAcceptedQuest(1003));
		Assert.Single(updates);
		Assert.Equal("QUEST_START", GameManager.Instance.AnnounceManager.Messages.Last().Value);
	}

	[Fact]
	public void HeldQuestsAndClearFlagsComeBackAfterARestart()
	{
		// Quest 1004 is cleared, and 1001 stands at step 2 with one of its two defeats recorded
		// before the restart.
		var manager = NewQuestWorld();
		manager.Controller.DbgQuestReceiveAndComplete(1004);
		Accept(manager, 1001);
		SetEvent(100);
		manager.Controller.QuestUpdate_ByGameEvent(1001);
		TestWorld.Run(() => manager.Controller.GetProgressQuestStatus(1001).step == 2);
		manager.Controller.NotifyEnemyDefeated(9001);
		Host.RunFrames(2);

		// DestroyImmediate removes the manager at once, so the new one must load its state back
		// from the database.
		Object.DestroyImmediate(manager.gameObject);
		manager = StartQuestManager();
		var status = manager.Controller.GetProgressQuestStatus(1001);
		Assert.Equal(2, status.step);
		Assert.Equal(QuestClientStatus.Accepted, status.status);
		Assert.True(manager.IsCleardQuest(1004));
		// A single further defeat clears 1001, so the defeat counted before the restart was
		// restored too.
		manager.Controller.NotifyEnemyDefeated(9001);
		TestWorld.Run(() => manager.IsCleardQuest(1001));
	}

	[Fact]
	public void TransferPointsOfTheFloorOrReachableFromIt()
	{
		var manager = NewQuestWorld();
		Assert.Equal(new[] { "Town of Beginnings", "West Field" }, manager.GetTransferableActivatePointList(1).Select(x => x.Name));
		// With arguments 5 and false, the list holds points reachable from the floor, from
		// hierarchy 1 and hierarchy 4.
		var reachable = manager.GetTransferableActivatePointList(1, 5, false);
		Assert.Equal(new[] { "West Field", "Floor 4 Gate" }, reachable.Select(x => x.Name));
		Assert.Equal(new[] { 1, 4 }, reachable.Select(x => x.HierarchyId));

		// One frame of QuestUnitTest must run without an exception.
		new GameObject("unit test").AddComponent<QuestUnitTest>();
		Host.Frame();
	}
}

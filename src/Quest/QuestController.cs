/*
 * Abstract Unity component that holds the quests currently in progress and routes accept, update
 * and cancel requests to subclass implementations, whose results come back through OnQuestAccept,
 * OnQuestComplete and OnQuestCancel. Game events enter through QuestUpdate_ByGameEvent, which
 * starts a coroutine that forwards the event to the matching QuestStatus notification, saves, and
 * asks QuestManager to advance that quest. The shared list m_progressQuestStatus is read by most
 * lookups, and each add or remove except Reset is followed by QuestManager.Save. IsQuestUpdating
 * reports busy while either the controller-level status or any per-quest flag marks an update in
 * flight.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SAO.Network.Packet;
using SAO.Param;
using SAO.Game;
using SAO.UI;
using SAO.Event;

namespace Quest
{
	public abstract class QuestController : MonoBehaviour
	{
		public abstract eQuestRunMode RunMode { get; }
		protected bool EnableConnectionDelayEmulation { get; set; }
		protected eQuestControlStatus QuestControlStatus { get; set; }
		/// <summary>
		/// True while the game-event coroutine is running (QuestControlStatus is Updating) or while
		/// any held quest is waiting for a QuestManager.QuestUpdate reply.
		/// </summary>
		public bool IsQuestUpdating
		{
			get
			{
				if (QuestControlStatus == eQuestControlStatus.Updating)
					return true;
				foreach (QuestStatus status in this.m_progressQuestStatus)
				{
					if (status.IsQuestUpdating)
						return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Drops every held quest without calling Save, unlike the add and remove paths.
		/// </summary>
		public void Reset()
		{
			this.m_progressQuestStatus.Clear();
		}

		public abstract System.Collections.IEnumerator OnLoginBegin();
		public abstract System.Collections.IEnumerator OnLoginEnd();

		public QuestStatus GetProgressQuestStatus(uint questId)
		{
			// Returns the first held quest with this id, or null when none is held.
			return this.m_progressQuestStatus.Where(x => x.questId == questId).FirstOrDefault();
		}

		public List<QuestStatus> GetProgressQuestStatusList()
		{
			// Returns a new list, so callers may change it without touching the held quests.
			return this.m_progressQuestStatus.ToList();
		}

		public QuestStatus GetMainQuestStatus()
		{
			// Returns the first held quest of type Main, or null when no main quest is held.
			return this.m_progressQuestStatus.Where(x => x.questType == QuestType.Main).FirstOrDefault();
		}

		public void ForEach(Action<QuestStatus> callback)
		{
			// A null callback is ignored.
			if (callback != null)
			{
				this.m_progressQuestStatus.ForEach(x =>
				{
					callback(x);
				});
			}
		}

		/// <summary>
		/// Returns false without starting anything when there is no current game event, the field
		/// id is 0, or the quest is not held and the event is not QuestList. True only means the
		/// coroutine was started; the quest work finishes later.
		/// </summary>
		public bool QuestUpdate_ByGameEvent(uint questId)
		{
			MGameEventMaster gameEvent = EventManager.Instance.CurrentGameEventMaster;
			if (gameEvent == null)
			{
				return false;
			}

			uint fieldId = (uint)GameManager.Instance.m_fieldID;
			if (fieldId == 0)
			{
				return false;
			}

			QuestStatus status = this.GetProgressQuestStatus(questId);
			if (status == null && gameEvent.EventType != GameEventType.QuestList)
			{
				return false;
			}

			StartCoroutine(DoQuestUpdate_ByGameEvent(questId, status, fieldId, gameEvent));
			return true;
		}

		System.Collections.IEnumerator DoQuestUpdate_ByGameEvent(uint questId, QuestStatus status, uint fieldId, MGameEventMaster master)
		{
			// Only a QuestList event can get past this check with a null status, and its case does
			// not use status, so the other cases can dereference it.
			if (status == null && master.EventType != GameEventType.QuestList)
			{
				yield break;
			}

			// Marks the controller busy for IsQuestUpdating; the status returns to None only after
			// the save and update at the end.
			this.QuestControlStatus = eQuestControlStatus.Updating;
			switch (master.EventType)
			{
				// Talk, shop-closed, start-talk and investigation events are all reported as a
				// quest conversation.
				case GameEventType.Talk:
				case GameEventType.NpcShopItemClosed:
				case GameEventType.NpcShopCardClosed:
				case GameEventType.NpcShopEquipClosed:
				case GameEventType.NpcShopMedalClosed:
				case GameEventType.NpcShopProductClosed:
				case GameEventType.QuestTalk:
				case GameEventType.StartTalk:
				case GameEventType.QuestStartTalk:
				case GameEventType.InvestigationEvent:
					status.NotifyQuestTalk(master);
					break;

				case GameEventType.AreaEvent:
				case GameEventType.ReScript:
					status.NotifyAreaArrived(master);
					break;

				case GameEventType.QuestSurvey:
					status.NotifyQuestSurvey(master);
					break;

				case GameEventType.QuestList:
				case GameEventType.ReScriptQuestList:
					// Accepts the quest instead of notifying a status. The coroutine does not wait
					// for this callback before moving on to the save and update below.
					this.QuestAccept(questId, (result, receiveQuest) =>
					{
						if (result.IsSuccess)
						{
							Singleton<QuestManager>.Instance.SystemMessage(eQuestSysMsg.QUEST_START);
							Singleton<QuestManager>.Instance.OnQuestStatusUpdate(result);
						}
					});
					break;

				case GameEventType.ZoneEvent:
					status.NotifyZoneArrived(master);
					break;

				case GameEventType.QuestAreaClear:
					status.NotifyAreaClear(master);
					break;

				case GameEventType.QuestDungeonClear:
					status.NotifyDungeonClear(master);
					break;

				case GameEventType.QuestActivate:
				case GameEventType.ReScriptAndActivate:
					{
						// The only case that yields, so the coroutine and the Updating status last
						// until the activate-point coroutine finishes.
						yield return Singleton<ActivatePointDataStore>.Instance.QuestActivate(
							master,
							(questActivateEvent) =>
							{
								status.NotifyQuestActivate(questActivateEvent);
							});
					}
					break;

				default:
					break;
			}

			// After any event type, including unlisted ones that fall to default, progress is
			// saved and only this quest is offered to QuestManager for an update.
			Singleton<QuestManager>.Instance.Save();
			this.UpdateQuestStatus(questId);
			this.QuestControlStatus = eQuestControlStatus.None;
		}

		/// <summary>
		/// Wraps one id in a list; an id of 0 becomes null, which updates every held quest. For
		/// example questId 7 gives [7], so only the quest with id 7 is considered.
		/// </summary>
		bool UpdateQuestStatus(uint questId)
		{
			List<uint> ids = null;
			if (0 < questId)
			{
				ids = new List<uint>();
				ids.Add(questId);
			}

			return UpdateQuestStatus(ids);
		}

		/// <summary>
		/// Returns true if at least one QuestManager.QuestUpdate request was started; false for an
		/// empty list or when every quest was skipped or refused.
		/// </summary>
		bool UpdateQuestStatus(List<uint> questIds = null)
		{
			if (this.m_progressQuestStatus == null)
				return false;
			if (this.m_progressQuestStatus.Any() == false)
				return false;

			bool result = false;

			// A null or empty id list selects every held quest; a non-empty list selects only the
			// quests whose id it contains.
			foreach (QuestStatus st in this.m_progressQuestStatus)
			{
				//	指定されたQuestIdのみの更新の場合
				if (questIds != null)
				{
					//	Quest指定があり、対象QuestIdが無い場合は、スキップ
					if (questIds.Any() && !questIds.Contains(st.questId)) { continue; }
				}

				//	すでに更新処理中なら対象外
				if (st.IsQuestUpdating)
					continue;

				// Saved once for each quest that passes the id filter and is not already updating.
				Singleton<QuestManager>.Instance.Save();

				if (st.CanUpateQuest())
				{
					//	クエスト進行状況を更新
					if (Singleton<QuestManager>.Instance.QuestUpdate(st.questId, (resultUpdate, questStatus) =>
					{
						// The reply clears the busy flag set below, and a successful update is
						// saved again.
						st.IsQuestUpdating = false;

						if (resultUpdate.IsSuccess)
						{
							Singleton<QuestManager>.Instance.Save();
						}
					}))
					{
						result = true;
						// Set only when QuestManager took the request, which keeps this quest out
						// of later update passes until its reply arrives.
						st.IsQuestUpdating = true;
					}
				}
			}

			return result;
		}

		public void NotifyEnemyDefeated(uint enemyId, int count = 1)
		{
			// Kills are recorded only in Local run mode; other modes return at once.
			if (this.RunMode != eQuestRunMode.Local)
				return;

			foreach (QuestStatus status in this.m_progressQuestStatus)
			{
				// Every held quest receives the kill through AddDefeatHistory; count defaults to
				// 1.
				status.AddDefeatHistory(enemyId, count);
			}

			Singleton<QuestManager>.Instance.Save();
			// No id list, so all held quests not already updating are checked.
			this.UpdateQuestStatus();
		}
		public abstract System.Collections.IEnumerator UpdateProgressQuest();

		public abstract System.Collections.IEnumerator UpdateQuestClearFlags();

		public abstract void OnQuestUpdateEvent(QuestUpdateEvent questUpdatePacket);

		protected bool AddQuestStatus(QuestStatus questStatus)
		{
			// A null status is refused, which OnQuestAccept reports as failure.
			if (questStatus == null)
				return false;

			this.m_progressQuestStatus.Add(questStatus);

			Singleton<QuestManager>.Instance.Save();
			return true;
		}

		/// <summary>
		/// Returns null if the quest is already Accepted, has no master or step masters, or is a
		/// cleared non-loop quest. A quest that is not held passes every check, gets a success
		/// callback and is returned as the fresh, not yet accepted status that
		/// QuestManager.GetProgressQuestStatus gives for it.
		/// </summary>
		QuestStatus GetReceivableQuest(uint questId, QuestCallback.QuestStatusCallback resultCallback = null)
		{
			//	受注中取得
			QuestStatus questStatus = Singleton<QuestManager>.Instance.GetProgressQuestStatus(questId);

			//	受注中
			if (questStatus != null && questStatus.status == QuestClientStatus.Accepted)
			{
				if (resultCallback != null)
				{
					resultCallback(QuestRequestResult.CreateFailure(
						"GetReceivableQuest"
						, "クエスト受注: すでに受注している. questId = " + questId)
					, questStatus);
				}
				return null;
			}

			//	master
			MQuestMaster questMaster = Singleton<QuestManager>.Instance.GetQuestMaster(questId);
			if (questMaster == null)
			{
				if (resultCallback != null)
				{
					resultCallback(QuestRequestResult.CreateFailure(
						"GetReceivableQuest"
						, "クエスト受注: クエストマスタが見つからない:questId=" + questId)
					, questStatus);
				}
				return null;
			}

			//	マスタステップリスト
			List<MQuestStepMaster> stepMasters = Singleton<QuestManager>.Instance.GetQuestStepMaster(questMaster.quest_masterid);
			if (stepMasters == null || !stepMasters.Any())
			{
				if (resultCallback != null)
				{
					resultCallback(QuestRequestResult.CreateFailure(
						"GetReceivableQuest"
						, "クエスト受注: クエストステップマスタが見つからない:questId=" + questId)
					, questStatus);
				}
				return null;
			}

			//	クリア済みは受注不能（サブクエスト以外）
			if (!questMaster.LoopFlg && Singleton<QuestManager>.Instance.IsCleardQuest(questMaster.quest_masterid))
			{
				if (resultCallback != null)
				{
					resultCallback(QuestRequestResult.CreateFailure(
						"GetReceivableQuest"
						, "クエスト受注：クリア済みのため再受注不可能なクエスト questId = " + questId)
					, questStatus);
				}
				return null;
			}

			if (resultCallback != null)
			{
				resultCallback(QuestRequestResult.CreateSuccess(
						"GetReceivableQuest"
						, "クエスト受注: 取得成功", false)
					, questStatus);
			}
			return questStatus;
		}

		/// <summary>
		/// True only for a held quest whose status is Accepted; a held quest in any other state
		/// gives false.
		/// </summary>
		public bool IsAcceptedQuest(uint questId)
		{
			QuestStatus status = this.GetProgressQuestStatus(questId);
			if (status != null && status.status == QuestClientStatus.Accepted)
				return true;

			return false;
		}

		/// <summary>
		/// Returns true once the request is handed to QuestAcceptImpl, so the acceptance result
		/// arrives only through resultCallback. The two failure checks return false and pass a null
		/// status.
		/// </summary>
		public bool QuestAccept(uint questId, QuestCallback.QuestStatusCallback resultCallback)
		{
			//	マスター取得
			MQuestMaster questMaster = Singleton<QuestManager>.Instance.GetQuestMaster(questId);
			if (questMaster == null)
			{
				if (resultCallback != null)
				{
					resultCallback(
						QuestRequestResult.CreateFailure(
							"ReceiveQuest",
							"クエスト受注: 該当のクエストマスタが見つからない. questId = " + questId),
						null);
				}
				return false;
			}

			//	マスタステップリスト
			List<MQuestStepMaster> stepMasters = Singleton<QuestManager>.Instance.GetQuestStepMaster(questMaster.quest_masterid);
			if (stepMasters == null || !stepMasters.Any())
			{
				if (resultCallback != null)
				{
					resultCallback(
						QuestRequestResult.CreateFailure(
							"ReceiveQuest",
							"クエスト受注: 該当のクエストステップマスタが見つからない. questId = " + questId),
						null);
				}
				return false;
			}

			//	イベント受注表示
			if (Singleton<GameManager>.Instance != null
				&& Singleton<GameManager>.Instance.AnnounceManager != null)
			{
				// The acceptance announcement is shown before QuestAcceptImpl is called,
				// independent of its result.
				var message = NonMonoSingleton<TextMasterParamManager>.Instance.GetTextMaster(TextMasterEnum.System_Hud_Quest_Info_Accept_Format);
				Singleton<GameManager>.Instance.AnnounceManager.AddMessage(AnnounceType.System, message);
			}

			this.QuestAcceptImpl(questId, questMaster, stepMasters, resultCallback);
			return true;
		}

		protected abstract void QuestAcceptImpl(uint questId, MQuestMaster questMaster, List<MQuestStepMaster> stepMaster, QuestCallback.QuestStatusCallback resultCallback);

		/// <summary>
		/// Only a held quest in Accepted state is passed to UpdateQuestImpl. Both failure paths
		/// call resultCallback without a null check, so a callback is required here.
		/// </summary>
		public bool QuestUpdate(uint questId, QuestCallback.QuestStatusCallback resultCallback)
		{
			QuestStatus questStatus = this.GetProgressQuestStatus(questId);
			if (questStatus == null)
			{
				resultCallback(QuestRequestResult.CreateFailure(
					"UpdateQuest",
					"クエスト更新 クエスト進行データが見つからない:questId = " + questId),
					questStatus);
				return false;
			}

			if (questStatus.status != QuestClientStatus.Accepted)
			{
				resultCallback(QuestRequestResult.CreateFailure(
					"UpdateQuest",
					"クエスト更新 クエストを受注していない:questId = " + questId + "status=" + questStatus.status),
					questStatus);
				return false;
			}

			this.UpdateQuestImpl(questId, resultCallback);
			return true;
		}

		protected abstract void UpdateQuestImpl(uint questId, QuestCallback.QuestStatusCallback resultCallback);

		/// <summary>
		/// Waits 0.1 s when a quest was cleared and another 0.1 s when the received quest is Main.
		/// Both present with a Main quest gives 0.2 s; only a non-Main received quest gives no
		/// wait.
		/// </summary>
		protected IEnumerator DoPostQuestCompleteProc(QuestStatus clearedQuest, QuestStatus recievedQuest)
		{
			if (clearedQuest != null)
			{
				yield return new WaitForSeconds(0.1f);
			}

			if (recievedQuest != null)
			{
				switch (recievedQuest.QuestType)
				{
					case QuestType.Main:
						yield return new WaitForSeconds(0.1f);
						break;
				}
			}
		}

		/// <summary>
		/// Builds the status from the packet and adds it. The callback gets the new status even
		/// when adding failed, and navigation selection is updated only on success.
		/// </summary>
		protected bool OnQuestAccept(QuestPacket packet, Action<QuestStatus> result = null)
		{
			bool isSuccess = false;

			//	受注リストに追加
			QuestStatus questStatus = QuestStatus.Create(packet);
			isSuccess = this.AddQuestStatus(questStatus);

			//	コールバック
			if (result != null)
				result(questStatus);

			if (isSuccess)
			{
				//	ナビゲーション用の選択クエストを更新
				QuestNavigationSelectionUtil.TrySelectQuestId(questStatus.QuestId);
			}
			return isSuccess;
		}

		/// <summary>
		/// Removes the quest, sets its clear flag in QuestManager, runs QuestCompleteAction if set,
		/// then saves. A quest that is not held returns false and sets no flag.
		/// </summary>
		protected bool OnQuestComplete(uint questId)
		{
			QuestStatus status = this.GetProgressQuestStatus(questId);
			if (status == null)
				return false;

			this.m_progressQuestStatus.Remove(status);
			//クリア済みフラグを立てよう！

			Singleton<QuestManager>.Instance.AddQuestClearFlg(questId);
			if (Singleton<QuestManager>.Instance.QuestCompleteAction != null)
				Singleton<QuestManager>.Instance.QuestCompleteAction(questId);

			Singleton<QuestManager>.Instance.Save();
			return true;
		}

		/// <summary>
		/// Returns false for a quest that is not held. The cancel action receives a newly created
		/// status for the id, not the removed one.
		/// </summary>
		public bool OnQuestCancel(uint questId)
		{
			QuestStatus status = this.GetProgressQuestStatus(questId);
			if (status == null)
				return false;

			this.m_progressQuestStatus.Remove(status);

			if (Singleton<QuestManager>.Instance.QuestCancelAction != null)
				Singleton<QuestManager>.Instance.QuestCancelAction(QuestStatus.Create(questId, -1));

			Singleton<QuestManager>.Instance.Save();
			return true;
		}


		/// <summary>
		/// Debug shortcut that receives the quest and then force-completes it at once.
		/// </summary>
		public void DbgQuestReceiveAndComplete(uint questId)
		{
			this.DbgQuestReceive(questId);
			this.DbgQuestForceComplete(questId, null);
		}

		/// <summary>
		/// Uses GetReceivableQuest only as the eligibility check, then fills in the returned status
		/// by hand and adds it to this controller's list.
		/// </summary>
		void DbgQuestReceive(uint questId)
		{
			QuestStatus questStatus = GetReceivableQuest(questId);

			if (questStatus == null)
			{
				QuestRequestResult.CreateFailure(
					"OnQuestReceive",
					"クエスト受注: 該当のクエストが見つからない. questId = " + questId);
				return;
			}

			MQuestMaster questMaster = Singleton<QuestManager>.Instance.GetQuestMaster(questId);
			if (questMaster == null)
			{
				QuestRequestResult.CreateFailure(
					"OnQuestReceive",
					"クエスト受注: 該当のクエストマスタが見つからない. questId = " + questId);
				return;
			}

			List<MQuestStepMaster> stepMasters = Singleton<QuestManager>.Instance.GetQuestStepMaster(questMaster.quest_masterid);
			if (stepMasters == null || !stepMasters.Any())
			{
				QuestRequestResult.CreateFailure(
					"OnQuestReceive",
					"クエスト受注: 該当のクエストステップマスタが見つからない. questId = " + questId);
				return;
			}

			questStatus.questId = questMaster.quest_masterid;
			questStatus.status = QuestClientStatus.Accepted;
			questStatus.step = 1;
			// stepMax is the highest step number among the step masters; for example steps 1, 2
			// and 5 give 5.
			questStatus.stepMax = (uint)stepMasters.Max(x => x.step);

			this.AddQuestStatus(questStatus);

			QuestRequestResult.CreateSuccess(
				"OnQuestReceive",
				"クエストを受注しました。", true);
		}

		/// <summary>
		/// Marks a held quest Complete after checking its master and step masters, then completes
		/// it through OnQuestComplete. A quest that is not held skips these checks.
		/// </summary>
		public void DbgQuestForceComplete(uint questId, QuestCallback.QuestStatusCallback resultCallback)
		{
			QuestStatus status = this.GetProgressQuestStatus(questId);
			if (status != null)
			{
				//	マスター取得
				MQuestMaster questMaster = Singleton<QuestManager>.Instance.GetQuestMaster(questId);
				if (questMaster == null)
				{
					if (resultCallback != null)
					{
						resultCallback(
							QuestRequestResult.CreateFailure(
								"DbgQuestForceComplete",
								"クエスト強制完了 クエストマスタが見つからない:questId=" + questId),
							status);
					}
					return;
				}

				List<MQuestStepMaster> stepMasters = Singleton<QuestManager>.Instance.GetQuestStepMaster(questMaster.quest_masterid);
				if (stepMasters == null || !stepMasters.Any())
				{
					if (resultCallback != null)
					{
						resultCallback(
							QuestRequestResult.CreateFailure(
								"DbgQuestForceComplete",
								"クエスト強制完了 クエストステップマスタが見つからない:questId=" + questId),
							status);
					}
					return;
				}

				status.status = QuestClientStatus.Complete;
			}

			this.OnQuestComplete(questId);

			if (resultCallback != null)
			{
				resultCallback(QuestRequestResult.CreateSuccess(
				"DbgQuestForceComplete",
				"クエストを強制クリアしました。", true),
				status);
			}
		}

		/// <summary>
		/// Checks in order: held, Accepted, master present, cancel allowed. The first check that
		/// fails reports through resultCallback and returns false.
		/// </summary>
		public bool CanCancelQuest(uint questId, Action<QuestRequestResult> resultCallback = null)
		{
			var progressQuestStatus = this.GetProgressQuestStatus(questId);
			if (progressQuestStatus == null)
			{
				if (resultCallback != null)
				{
					resultCallback(
						QuestRequestResult.CreateFailure(
							"CanCancelQuest",
								"クエスト破棄: 受注していないクエスト:questId=" + questId));
				}
				return false;
			}

			if (progressQuestStatus.status != QuestClientStatus.Accepted)
			{
				if (resultCallback != null)
				{
					resultCallback(
						QuestRequestResult.CreateFailure(
							"CanCancelQuest",
								"クエスト破棄: 受注していないクエスト:questId=" + questId + "status=" + progressQuestStatus.status));
				}
				return false;
			}

			//	マスター取得
			MQuestMaster questMaster = Singleton<QuestManager>.Instance.GetQuestMaster(progressQuestStatus.questId);
			if (questMaster == null)
			{
				if (resultCallback != null)
				{
					resultCallback(
						QuestRequestResult.CreateFailure(
							"CanCancelQuest",
							"クエスト破棄: クエストマスタが見つからない:questId=" + questId));
				}
				return false;
			}

			if (!questMaster.IsEnableCancel)
			{
				if (resultCallback != null)
				{
					resultCallback(
						QuestRequestResult.CreateFailure(
							"CanCancelQuest",
							"クエスト破棄: 破棄が許可されていないクエスト:questId=" + questId));
				}
				return false;
			}

			return true;
		}

		/// <summary>
		/// The same callback receives the failure from the check, or the result from
		/// CancelQuestImpl. True only means the request was handed on.
		/// </summary>
		public bool QuestCancel(uint questId, Action<QuestRequestResult> resultCallback)
		{
			if (!CanCancelQuest(questId, resultCallback))
				return false;

			this.CancelQuestImpl(questId, resultCallback);
			return true;
		}

		protected abstract void CancelQuestImpl(uint questId, Action<QuestRequestResult> resultCallback);

		/// <summary>
		/// Shared list of held quests. It starts empty, is never reassigned within this class, and
		/// is changed only by AddQuestStatus, OnQuestComplete, OnQuestCancel and Reset.
		/// </summary>
		protected List<QuestStatus> m_progressQuestStatus = new List<QuestStatus>();
	}

}

/*
 * Answers quest requests locally, from the player DB and the masters. Login restores the held
 * quests with their per-step history from the progress and history tables, then passes each
 * cleared quest id to QuestManager. Accept checks run at once. A step update waits a frame in a
 * coroutine, then checks the current step's condition, advances the step and clears its history.
 * Completion and cancellation, whether pushed or reached here, are handed to OnQuestComplete and
 * OnQuestCancel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SAO.Network.Packet;
using UnityEngine;

namespace Quest
{
	/// <summary>
	/// Quest handling in local run mode: requests are answered here, a frame later, from the
	/// masters and the player DB.
	/// </summary>
	public class LocalQuestController : QuestController
	{
		public override eQuestRunMode RunMode { get { return eQuestRunMode.Local; } }

		public override IEnumerator OnLoginBegin()
		{
			Reset();
			yield break;
		}

		public override IEnumerator OnLoginEnd()
		{
			// QuestManager sets IsLoggedIn only after this coroutine has finished both steps.
			yield return UpdateProgressQuest();
			yield return UpdateQuestClearFlags();
		}

		/// <summary>Restores the held quests and their step history from the player DB.</summary>
		public override IEnumerator UpdateProgressQuest()
		{
			var db = DbInstance.Instance.GetDatabase(SAOC_DB.playerdb);
			// Clearing first makes a repeated call replace the held list rather than add
			// duplicates to it.
			m_progressQuestStatus.Clear();
			foreach (var row in db.ExecuteQuery("SELECT * FROM TQuestProgress"))
			{
				var status = QuestStatus.Create(new QuestPacket
				{
					questId = Convert.ToUInt32(row["quest_masterid"]),
					questType = (QuestType)Convert.ToInt32(row["quest_type"]),
					status = (QuestClientStatus)Convert.ToInt32(row["status"]),
					step = Convert.ToInt32(row["step"]),
					stepMax = Convert.ToUInt32(row["step_max"]),
				});
				// Each history row sets one counter keyed by step kind and target, the key
				// CanUpateQuest reads; a row (Defeat, 42, 3) gives History[(Defeat, 42)] = 3.
				foreach (var history in db.ExecuteQuery("SELECT * FROM TQuestHistory WHERE quest_masterid = @0", status.questId))
				{
					status.History[((QuestStepType)Convert.ToInt32(history["step_type"]), Convert.ToUInt32(history["target_id"]))] = Convert.ToInt32(history["count"]);
				}
				m_progressQuestStatus.Add(status);
			}
			yield break;
		}

		public override IEnumerator UpdateQuestClearFlags()
		{
			foreach (var row in DbInstance.Instance.GetDatabase(SAOC_DB.playerdb).ExecuteQuery("SELECT quest_masterid FROM TQuestClear"))
			{
				Singleton<QuestManager>.Instance.AddQuestClearFlg(Convert.ToUInt32(row["quest_masterid"]));
			}
			yield break;
		}

		/// <summary>Applies a pushed status and step; a completed quest is cleared, a destructed one cancelled.</summary>
		public override void OnQuestUpdateEvent(QuestUpdateEvent questUpdatePacket)
		{
			var status = GetProgressQuestStatus(questUpdatePacket.questId);
			if (status == null)
			{
				return;
			}
			// History counts only the current step, so a pushed step change drops the old counts,
			// while a push at the same step keeps them.
			if (status.step != questUpdatePacket.step)
			{
				status.step = questUpdatePacket.step;
				status.History.Clear();
			}
			status.status = questUpdatePacket.status;
			if (status.status == QuestClientStatus.Complete)
			{
				OnQuestComplete(status.questId);
			}
			else if (status.status == QuestClientStatus.Destruct)
			{
				OnQuestCancel(status.questId);
			}
			else
			{
				// Only states other than Complete and Destruct are saved to the player DB here.
				Singleton<QuestManager>.Instance.Save();
			}
		}

		/// <summary>Refuses a quest already accepted, or a cleared one that does not loop; else accepts it at step 1.</summary>
		protected override void QuestAcceptImpl(uint questId, MQuestMaster questMaster, List<MQuestStepMaster> stepMaster, QuestCallback.QuestStatusCallback resultCallback)
		{
			// A null callback becomes a no-op, so the checks below can report without testing for
			// null.
			if (resultCallback == null)
			{
				resultCallback = (result, status) => { };
			}
			if (IsAcceptedQuest(questId))
			{
				resultCallback(QuestRequestResult.CreateFailure("QuestAccept", "already accepted: questId = " + questId), GetProgressQuestStatus(questId));
				return;
			}
			if (!questMaster.LoopFlg && Singleton<QuestManager>.Instance.IsCleardQuest(questId))
			{
				resultCallback(QuestRequestResult.CreateFailure("QuestAccept", "cleared and not repeatable: questId = " + questId), null);
				return;
			}
			// stepMax is the highest step number among the step masters; steps 1, 2 and 3 give 3.
			var packet = new QuestPacket
			{
				questId = questId,
				questType = questMaster.quest_type,
				status = QuestClientStatus.Accepted,
				step = 1,
				stepMax = (uint)stepMaster.Max(x => x.step),
			};
			OnQuestAccept(packet, (QuestStatus status) =>
			{
				resultCallback(QuestRequestResult.CreateSuccess("QuestAccept", "accepted: questId = " + questId, false), status);
			});
		}

		protected override void UpdateQuestImpl(uint questId, QuestCallback.QuestStatusCallback resultCallback)
		{
			StartCoroutine(DoUpdateQuest(questId, resultCallback));
		}

		/// <summary>
		/// A frame later, as a request's answer comes: the step advances when its condition is met,
		/// and past the last step the quest is complete.
		/// </summary>
		private IEnumerator DoUpdateQuest(uint questId, QuestCallback.QuestStatusCallback resultCallback)
		{
			yield return null;
			var status = GetProgressQuestStatus(questId);
			if (status == null || !status.CanUpateQuest())
			{
				resultCallback(QuestRequestResult.CreateFailure("UpdateQuest", "step condition not met: questId = " + questId), status);
				yield break;
			}
			// Clearing the history makes the next step's counts start from zero.
			status.step++;
			status.History.Clear();
			// With stepMax 3, leaving step 3 makes the step 4, which is past the last, so the
			// quest is complete; the callback still receives the status at step 4.
			if (status.step > status.stepMax)
			{
				status.status = QuestClientStatus.Complete;
				OnQuestComplete(questId);
				Singleton<QuestManager>.Instance.SystemMessage(eQuestSysMsg.QUEST_CLEAR);
			}
			resultCallback(QuestRequestResult.CreateSuccess("UpdateQuest", "step " + status.step + ": questId = " + questId, false), status);
		}

		protected override void CancelQuestImpl(uint questId, Action<QuestRequestResult> resultCallback)
		{
			// The result is success without checking that the quest was held.
			OnQuestCancel(questId);
			if (resultCallback != null)
			{
				resultCallback(QuestRequestResult.CreateSuccess("QuestCancel", "cancelled: questId = " + questId, false));
			}
		}
	}
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SAO.Game;
using SAO.UI;

namespace Quest
{
	/// <summary>
	/// The quest service: masters, clear flags, saving to the player DB, messages and callbacks. It
	/// makes the quest controller of its run mode (local: the game server is not part of this
	/// program) and logs it in when it starts.
	/// </summary>
	public class QuestManager : Singleton<QuestManager>
	{
		private HashSet<uint> clearFlags = new HashSet<uint>();

		public QuestController Controller { get; private set; }
		public QuestResult_UI m_QuestResult_UI;
		public Action<uint> QuestCompleteAction;
		public Action<QuestStatus> QuestCancelAction;
		public Action<QuestRequestResult> QuestStatusUpdateAction;

		/// <summary>True once the login has restored the saved quests.</summary>
		public bool IsLoggedIn { get; private set; }

		public IEnumerable<uint> ClearedQuestIds { get { return clearFlags; } }

		protected override void Awake()
		{
			base.Awake();
			Controller = gameObject.AddComponent<LocalQuestController>();
			m_QuestResult_UI = gameObject.AddComponent<QuestResult_UI>();
		}

		private IEnumerator Start()
		{
			yield return Controller.OnLoginBegin();
			yield return Controller.OnLoginEnd();
			IsLoggedIn = true;
		}

		public MQuestMaster GetQuestMaster(uint questId)
		{
			return DbHelperQuest.Instance.GetQuestMaster(questId);
		}

		public List<MQuestStepMaster> GetQuestStepMaster(uint questMasterId)
		{
			return DbHelperQuest.Instance.GetQuestStepMaster(questMasterId);
		}

		public QuestInfo GetQuestInfo(uint questId)
		{
			var master = GetQuestMaster(questId);
			return master == null ? null : new QuestInfo { QuestId = questId, QuestType = master.quest_type };
		}

		/// <summary>The held status; for a quest that has a master and is not held, a fresh one that is not accepted.</summary>
		public QuestStatus GetProgressQuestStatus(uint questId)
		{
			var status = Controller.GetProgressQuestStatus(questId);
			if (status == null && GetQuestMaster(questId) != null)
			{
				status = QuestStatus.Create(questId, 0);
			}
			return status;
		}

		public bool IsCleardQuest(uint questMasterId)
		{
			return clearFlags.Contains(questMasterId);
		}

		public void AddQuestClearFlg(uint questId)
		{
			clearFlags.Add(questId);
		}

		public bool QuestUpdate(uint questId, QuestCallback.QuestStatusCallback resultCallback)
		{
			return Controller.QuestUpdate(questId, resultCallback);
		}

		public void OnQuestStatusUpdate(QuestRequestResult result)
		{
			if (QuestStatusUpdateAction != null)
			{
				QuestStatusUpdateAction(result);
			}
		}

		public void SystemMessage(eQuestSysMsg msg)
		{
			if (GameManager.Instance != null)
			{
				GameManager.Instance.AnnounceManager.AddMessage(AnnounceType.System, msg.ToString());
			}
		}

		/// <summary>
		/// Transfer points (activate points shown on the map) with their floor: those of the given
		/// floor, or with currentFloorOnly false those of every floor; the point of the zone the
		/// player stands in (when zoneId is not 0) is left out.
		/// </summary>
		public List<TransferableActivatePoint> GetTransferableActivatePointList(int floorId, int zoneId = 0, bool currentFloorOnly = true)
		{
			return DbHelperActivatePointMaster.Instance.GetMActivatePointMaster(view_flag: 1)
				.Where(x => (!currentFloorOnly || x.floor_id == floorId) && !(zoneId != 0 && x.floor_id == floorId && x.zone_id == zoneId))
				.Select(x => new TransferableActivatePoint { Name = x.name, HierarchyId = x.floor_id })
				.ToList();
		}

		/// <summary>Writes the held quests with their step history, and the clear flags, to the player DB.</summary>
		public void Save()
		{
			var db = DbInstance.Instance.GetDatabase(SAOC_DB.playerdb);
			db.ExecuteNonQuery("BEGIN");
			db.ExecuteNonQuery("DELETE FROM TQuestProgress");
			db.ExecuteNonQuery("DELETE FROM TQuestHistory");
			db.ExecuteNonQuery("DELETE FROM TQuestClear");
			foreach (var status in Controller.GetProgressQuestStatusList())
			{
				db.ExecuteNonQuery("INSERT INTO TQuestProgress VALUES (@0, @1, @2, @3, @4)", status.questId, (int)status.questType, (int)status.status, status.step, status.stepMax);
				foreach (var history in status.History)
				{
					db.ExecuteNonQuery("INSERT INTO TQuestHistory VALUES (@0, @1, @2, @3)", status.questId, (int)history.Key.type, history.Key.target, history.Value);
				}
			}
			foreach (var questId in clearFlags)
			{
				db.ExecuteNonQuery("INSERT INTO TQuestClear VALUES (@0)", questId);
			}
			db.ExecuteNonQuery("COMMIT");
		}
	}
}

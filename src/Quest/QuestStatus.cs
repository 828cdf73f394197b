using System.Collections.Generic;
using System.Linq;
using SAO.Network.Packet;

namespace Quest
{
	/// <summary>
	/// Progress of one quest: its step and what happened during that step (game events and
	/// defeats, counted by step kind and target).
	/// </summary>
	public class QuestStatus
	{
		public uint questId;
		public QuestType questType;
		public QuestClientStatus status;
		public int step;
		public uint stepMax;

		/// <summary>How often each target was met during the current step.</summary>
		public Dictionary<(QuestStepType type, uint target), int> History = new Dictionary<(QuestStepType type, uint target), int>();

		public bool IsQuestUpdating { get; set; }

		public uint QuestId { get { return questId; } }

		public QuestType QuestType { get { return questType; } }

		public static QuestStatus Create(QuestPacket packet)
		{
			return new QuestStatus { questId = packet.questId, questType = packet.questType, status = packet.status, step = packet.step, stepMax = packet.stepMax };
		}

		/// <summary>A status that is not accepted, at the given step.</summary>
		public static QuestStatus Create(uint questId, int step)
		{
			var master = Singleton<QuestManager>.Instance.GetQuestMaster(questId);
			return new QuestStatus { questId = questId, questType = master == null ? QuestType.None : master.quest_type, step = step };
		}

		public void NotifyQuestTalk(MGameEventMaster master) { Count(QuestStepType.Talk, master.game_event_masterid, 1); }
		public void NotifyAreaArrived(MGameEventMaster master) { Count(QuestStepType.AreaArrived, master.game_event_masterid, 1); }
		public void NotifyZoneArrived(MGameEventMaster master) { Count(QuestStepType.ZoneArrived, master.game_event_masterid, 1); }
		public void NotifyQuestSurvey(MGameEventMaster master) { Count(QuestStepType.Survey, master.game_event_masterid, 1); }
		public void NotifyAreaClear(MGameEventMaster master) { Count(QuestStepType.AreaClear, master.game_event_masterid, 1); }
		public void NotifyDungeonClear(MGameEventMaster master) { Count(QuestStepType.DungeonClear, master.game_event_masterid, 1); }
		public void NotifyQuestActivate(QuestActivateEvent questActivateEvent) { Count(QuestStepType.Activate, questActivateEvent.ActivateMasterId, 1); }
		public void AddDefeatHistory(uint enemyId, int count) { Count(QuestStepType.Defeat, enemyId, count); }

		private void Count(QuestStepType type, uint target, int count)
		{
			int now;
			History.TryGetValue((type, target), out now);
			History[(type, target)] = now + count;
		}

		/// <summary>Whether the current step's target was met as often as the step asks (at least once).</summary>
		public bool CanUpateQuest()
		{
			var stepMaster = Singleton<QuestManager>.Instance.GetQuestStepMaster(questId).FirstOrDefault(x => x.step == step);
			if (stepMaster == null)
			{
				return false;
			}
			int count;
			History.TryGetValue((stepMaster.step_type, stepMaster.target_id), out count);
			return count >= System.Math.Max(1, stepMaster.count);
		}
	}
}

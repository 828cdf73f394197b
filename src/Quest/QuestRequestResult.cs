using UnityEngine;

namespace Quest
{
	/// <summary>
	/// Outcome of a quest request. Failures are logged with their tag and message; successes when
	/// asked to.
	/// </summary>
	public class QuestRequestResult
	{
		public bool IsSuccess { get; private set; }
		public string Tag { get; private set; }
		public string Message { get; private set; }

		public static QuestRequestResult CreateFailure(string tag, string message)
		{
			Debug.LogWarning("[" + tag + "] " + message);
			return new QuestRequestResult { IsSuccess = false, Tag = tag, Message = message };
		}

		public static QuestRequestResult CreateSuccess(string tag, string message, bool log)
		{
			if (log)
			{
				Debug.Log("[" + tag + "] " + message);
			}
			return new QuestRequestResult { IsSuccess = true, Tag = tag, Message = message };
		}
	}

	public static class QuestCallback
	{
		public delegate void QuestStatusCallback(QuestRequestResult result, QuestStatus status);
	}

	/// <summary>What the quest windows show of a quest.</summary>
	public class QuestInfo
	{
		public uint QuestId;
		public SAO.Network.Packet.QuestType QuestType;
	}

	/// <summary>A point the player can transfer to: its name and its floor.</summary>
	public class TransferableActivatePoint
	{
		public string Name;
		public int HierarchyId;
	}

	/// <summary>The quest the navigation shows.</summary>
	public static class QuestNavigationSelectionUtil
	{
		public static uint SelectedQuestId { get; private set; }

		/// <summary>Selects the quest; false for id 0, which names none.</summary>
		public static bool TrySelectQuestId(uint questId)
		{
			if (questId == 0)
			{
				return false;
			}
			SelectedQuestId = questId;
			return true;
		}
	}
}

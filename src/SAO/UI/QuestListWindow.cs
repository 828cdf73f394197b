using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SAO.Network.Packet;
using SAO.UI.Parts;
using UnityEngine;

namespace SAO.UI
{
	/// <summary>
	/// A list of quests: the held ones (PROGRESS), the cleared ones (COMPLETE), the held character
	/// quests (CHARA_QUEST) or the ones that can be accepted (POSSIBLE); one button view a quest.
	/// </summary>
	public class QuestListWindow : OpenableWindow
	{
		private Action onCloseAction;

		public Action OnCloseAction { set { onCloseAction = value; } }
		public eQuestListMode QuestListMode { get; private set; }
		public List<uint> QuestIds { get; private set; }

		public IEnumerator Setup(eQuestListMode mode)
		{
			QuestListMode = mode;
			var manager = Quest.QuestManager.Instance;
			var held = manager.Controller.GetProgressQuestStatusList();
			switch (mode)
			{
				case eQuestListMode.COMPLETE:
					QuestIds = manager.ClearedQuestIds.ToList();
					break;
				case eQuestListMode.CHARA_QUEST:
					QuestIds = held.Where(x => x.QuestType == QuestType.Character).Select(x => x.QuestId).ToList();
					break;
				case eQuestListMode.POSSIBLE:
					QuestIds = DbHelperQuest.Instance.GetQuestMasterAll()
						.Where(x => manager.Controller.GetProgressQuestStatus(x.quest_masterid) == null && (x.LoopFlg || !manager.IsCleardQuest(x.quest_masterid)))
						.Select(x => x.quest_masterid).ToList();
					break;
				default:
					QuestIds = held.Select(x => x.QuestId).ToList();
					break;
			}

			var buttonType = mode == eQuestListMode.POSSIBLE ? QuestUIManager.eAssetType.QUEST_LIST_BUTTON_POSSIBLE : QuestUIManager.eAssetType.QUEST_LIST_BUTTON;
			foreach (var questId in QuestIds)
			{
				yield return QuestUIManager.Instance.DoLoadQuestUIAsset<GameObject>(buttonType, (UnityEngine.Object button) =>
				{
					button.name = questId.ToString();
					((GameObject)button).transform.SetParent(transform, false);
				});
			}
		}

		/// <summary>The player presses the back button.</summary>
		public void OnClickClose()
		{
			if (onCloseAction != null)
			{
				onCloseAction();
			}
		}
	}
}

using System;
using System.Collections;
using System.Collections.Generic;
using SAO.UI.Parts;

namespace SAO.UI
{
	/// <summary>
	/// An NPC's menu: one entry a row of its talk list. Choosing an entry closes the menu and
	/// reports the entry's result.
	/// </summary>
	public class NpcMenu : OpenableWindow
	{
		public Action<eNpcMenuResult> ResultAction { get; set; }
		public string Title { get; private set; }
		public List<MNpcTalkMaster> Entries { get; private set; }

		public IEnumerator Setup(Event.NpcTalkListInfo talkList)
		{
			Title = QuestUIManager.Instance.TextMaster.Get(eQuestUIText.NPCMENU_TITLE);
			Entries = talkList.Entries;
			yield break;
		}

		/// <summary>The player chooses an entry.</summary>
		public void Select(int index)
		{
			var result = Entries[index].menu_result;
			Close(() => ResultAction(result));
		}
	}
}

using System;
using SAO.UI.Parts;

namespace SAO.UI
{
	/// <summary>
	/// The details of one quest, shown before accepting it, while it runs or once it is done. OK and
	/// cancel close the window and report their result.
	/// </summary>
	public class QuestDetailWindow : OpenableWindow
	{
		private Action<eQuestDetailResult> onCloseWindowCallback;

		public Action<eQuestDetailResult> OnCloseWindowCallback { set { onCloseWindowCallback = value; } }
		public uint QuestId { get; private set; }
		public eQuestDetailWindowType WindowType { get; private set; }
		public string Title { get; private set; }

		public void Setup(uint questId, eQuestDetailWindowType type)
		{
			QuestId = questId;
			WindowType = type;
			Title = QuestUIManager.Instance.TextMaster.Get(eQuestUIText.QUEST_DETAIL_TITLE);
		}

		/// <summary>The player presses OK.</summary>
		public void OnClickOk()
		{
			Close(() => Report(eQuestDetailResult.OK));
		}

		/// <summary>The player presses cancel.</summary>
		public void OnClickCancel()
		{
			Close(() => Report(eQuestDetailResult.CANCEL));
		}

		/// <summary>Closes at once, reporting CANCEL, when the window's caller goes away.</summary>
		public void CancelClose()
		{
			Report(eQuestDetailResult.CANCEL);
		}

		private void Report(eQuestDetailResult result)
		{
			if (onCloseWindowCallback != null)
			{
				onCloseWindowCallback(result);
			}
		}
	}
}

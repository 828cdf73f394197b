using System;

namespace SAO.UI
{
	/// <summary>
	/// A modal dialog: its kind, its text and what to call with the player's answer.
	/// </summary>
	public class DialogRequest
	{
		public enum Type
		{
			AlertGood,	// OK、NG
		}

		public Type type;
		public string mainText;
		public Action<int> callback;
	}

	/// <summary>
	/// Shows one dialog at a time; the answer is a GameCommonDefine.DIALOG_RESULT (1 for OK).
	/// </summary>
	public class DialogManager : Singleton<DialogManager>
	{
		public DialogRequest CurrentRequest { get; private set; }

		public void OpenDialog(DialogRequest request)
		{
			CurrentRequest = request;
		}

		/// <summary>The player's answer, from the dialog's buttons: it closes the dialog.</summary>
		public void Select(GameCommonDefine.DIALOG_RESULT result)
		{
			var request = CurrentRequest;
			CurrentRequest = null;
			if (request != null && request.callback != null)
			{
				request.callback((int)result);
			}
		}
	}
}

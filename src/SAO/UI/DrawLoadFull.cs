using System.Collections;

namespace SAO.UI
{
	/// <summary>
	/// The full-screen loading display: the file counter, the progress of one file (0 to 1) and the
	/// overall progress step.
	/// </summary>
	public class DrawLoadFull
	{
		public bool DrawEnable { get; set; }
		public string FileText { get; set; }
		public float SingleProgress { get; set; }
		public int AllProgress { get; set; }
		/// <summary>The overall gauge's full value, in percent.</summary>
		public int MaxProgress { get; private set; }

		/// <summary>Sets the gauge's full value and, when reset is set, clears the display; the screen draws in the next frame.</summary>
		public IEnumerator InitializeDraw(int maxProgress, bool reset)
		{
			MaxProgress = maxProgress;
			if (reset)
			{
				FileText = string.Empty;
				SingleProgress = 0f;
				AllProgress = 0;
			}
			yield return null;
		}
	}
}

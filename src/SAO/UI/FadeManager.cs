using System;
using System.Collections;
using UnityEngine;

namespace SAO.UI
{
	/// <summary>
	/// The black screen over everything: fading in uncovers the scene, fading out covers it.
	/// </summary>
	public class FadeManager : Singleton<FadeManager>
	{
		public enum Mode
		{
			In,
			Out,
		}

		public enum SpeedType
		{
			Fast,
			Normal,
			Slow,
		}

		/// <summary>Seconds of a fade, by SpeedType.</summary>
		private static readonly float[] Durations = { 0.25f, 0.5f, 1f };

		/// <summary>How much the black screen covers, 1 at the start.</summary>
		public float Alpha { get; private set; } = 1f;

		public IEnumerator Fade(Mode mode, Action callback, SpeedType speed)
		{
			float from = mode == Mode.In ? 1f : 0f;
			float duration = Durations[(int)speed];
			for (float t = 0f; t < duration; t += Time.deltaTime)
			{
				Alpha = from + (1f - 2f * from) * t / duration;
				yield return null;
			}
			Alpha = 1f - from;
			if (callback != null)
			{
				callback();
			}
		}
	}
}

using System;
using System.Collections;
using UnityEngine;

namespace SAO.UI
{
	/// <summary>
	/// The quest-clear "speech balloon" effect: it shows for a while, asks for the reward halfway,
	/// then goes away and reports that it finished.
	/// </summary>
	public class QuestClear_UI : MonoBehaviour
	{
		/// <summary>Seconds before the reward is asked for, and again before the effect ends.</summary>
		private const float HalfTime = 1.5f;

		private GameObject effect;

		public bool IsObjectValid()
		{
			return effect != null;
		}

		public IEnumerator Create(Action<bool> finishCallback, Action onShowReward)
		{
			effect = new GameObject("quest_clear");
			effect.transform.SetParent(transform, false);
			yield return new WaitForSeconds(HalfTime);
			if (onShowReward != null)
			{
				onShowReward();
			}
			yield return new WaitForSeconds(HalfTime);
			Destroy(effect);
			if (finishCallback != null)
			{
				finishCallback(true);
			}
		}
	}
}

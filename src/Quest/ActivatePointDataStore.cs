using System;
using System.Collections;
using System.Linq;
using UnityEngine;

namespace Quest
{
	/// <summary>An activate point reached through a quest-activate game event.</summary>
	public class QuestActivateEvent
	{
		public uint ActivateMasterId;
		public uint AreaMasterId;
	}

	/// <summary>
	/// Activate points of the master data.
	/// </summary>
	public class ActivatePointDataStore : Singleton<ActivatePointDataStore>
	{
		/// <summary>Calls back with the activate point the event names in its area; not at all when there is none.</summary>
		public IEnumerator QuestActivate(MGameEventMaster master, Action<QuestActivateEvent> callback)
		{
			var point = DbHelperActivatePointMaster.Instance.GetMActivatePointMaster(master.target_id, master.area_masterid).FirstOrDefault();
			if (point != null)
			{
				callback(new QuestActivateEvent { ActivateMasterId = point.activate_masterid, AreaMasterId = point.area_masterid });
			}
			yield break;
		}
	}

	/// <summary>
	/// The reward display after a quest is cleared.
	/// </summary>
	public class QuestResult_UI : MonoBehaviour
	{
		private const float ShowTime = 1f;

		public bool IsShowing { get; private set; }

		public IEnumerator ShowReward()
		{
			IsShowing = true;
			yield return new WaitForSeconds(ShowTime);
			IsShowing = false;
		}
	}
}

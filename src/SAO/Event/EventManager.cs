using System.Collections.Generic;
using UnityEngine;

namespace SAO.Event
{
	/// <summary>
	/// The talk list of one NPC: its menu entries in order.
	/// </summary>
	public class NpcTalkListInfo
	{
		public uint AreaId;
		public uint ObjId;
		public List<MNpcTalkMaster> Entries;
	}

	/// <summary>
	/// Game events: the one running now, and the NPCs' talk lists from the master data.
	/// </summary>
	public class EventManager : Singleton<EventManager>
	{
		public MGameEventMaster CurrentGameEventMaster { get; set; }

		/// <summary>Null when the NPC has no talk list.</summary>
		public NpcTalkListInfo GetNpcTalkListInfo(uint areaId, uint objId)
		{
			var entries = DbHelperEventMaster.Instance.GetNpcTalkMaster(areaId, objId);
			if (entries.Count == 0)
			{
				return null;
			}
			return new NpcTalkListInfo { AreaId = areaId, ObjId = objId, Entries = entries };
		}
	}
}

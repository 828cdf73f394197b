using System.Collections.Generic;
using UnityEngine;

namespace SAO.UI
{
	/// <summary>
	/// On-screen announcements: each message is kept in order and shown.
	/// </summary>
	public class AnnounceManager
	{
		public List<KeyValuePair<AnnounceType, string>> Messages { get; } = new List<KeyValuePair<AnnounceType, string>>();

		public void AddMessage(AnnounceType type, string message)
		{
			Messages.Add(new KeyValuePair<AnnounceType, string>(type, message));
			Debug.Log("[" + type + "] " + message);
		}
	}
}

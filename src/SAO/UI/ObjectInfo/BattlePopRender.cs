using UnityEngine;

namespace SAO.UI.ObjectInfo
{
	/// <summary>Floating battle texts (damage and the like).</summary>
	public class BattlePopRender : MonoBehaviour
	{
		public enum eType
		{
			Damage,
		}
	}
}

using UnityEngine;

namespace SAO.Common
{
	/// <summary>
	/// The player's common options, kept in the player preferences.
	/// </summary>
	public static class CommonSettings
	{
		public static ResourceSetting.AssetVariant GraphicQuality
		{
			get { return (ResourceSetting.AssetVariant)PlayerPrefs.GetInt("GraphicQuality", 0); }
			set { PlayerPrefs.SetInt("GraphicQuality", (int)value); }
		}

		/// <summary>Whether the nearest character is targeted when the player has no target. On by default.</summary>
		public static bool AutoTarget
		{
			get { return PlayerPrefs.GetInt("AutoTarget", 1) != 0; }
			set { PlayerPrefs.SetInt("AutoTarget", value ? 1 : 0); }
		}
	}
}

using System.Collections.Generic; // List

namespace SAO.Game.Character
{
	/// <summary>
	/// 骨格ID
	/// </summary>
	public enum eMobBoneID {
		/// <summary>
		/// Only ROOT to SPINE2 share values with eBoneID. From LEFT_HAND (6) onward the numbers
		/// differ.
		/// </summary>
		ROOT = 0,		// ルート
		NECK,			// 首
		HEAD,			// 頭
		SPINE,			// 背骨1
		SPINE1,			// 背骨2
		SPINE2,			// 背骨3
		LEFT_HAND,		// 左手
		RIGHT_HAND,		// 右手
		LEFT_FOOT,		// 左足
		RIGHT_FOOT,		// 右足
	}
}

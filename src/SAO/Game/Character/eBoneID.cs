using System.Collections.Generic; // List

namespace SAO.Game.Character
{
	/// <summary>
	/// 骨格ID
	/// </summary>
	public enum eBoneID {
		/// <summary>
		/// There are 21 bones, ROOT (0) to SPINE_WEAPON (20). eMobBoneID shares only ROOT to SPINE2
		/// (0 to 5). LEFT_HAND is 9 here and 6 there, so the two bone enums cannot be cast into
		/// each other.
		/// </summary>
		ROOT = 0,
		NECK,			// 首
		HEAD,			// 頭
		SPINE,			// 背骨1
		SPINE1,			// 背骨2
		SPINE2,			// 背骨3
		LEFT_SHOULDER,	// 左肩
		LEFT_ARM,		// 左腕
		LEFT_FOREARM,	// 左前腕
		LEFT_HAND,		// 左手
		RIGHT_SHOULDER,	// 右肩
		RIGHT_ARM,		// 右腕
		RIGHT_FOREARM,	// 右前腕
		RIGHT_HAND,		// 右手
		LEFT_FOOT,		// 左足
		RIGHT_FOOT,		// 右足
		LEFT_WEAPON,	// 左手武器アタッチメント
		RIGHT_WEAPON,	// 右手武器アタッチメント
		LEFT_HIP_WEAPON,// 腰左武器アタッチメント
		RIGHT_HIP_WEAPON,// 腰右武器アタッチメント
		SPINE_WEAPON,		// 背中武器アタッチメント.
	}
}

namespace SAO.Effect
{
	/// <summary>
	/// 変身状態原因.
	/// </summary>
	public enum EffectCause
	{
		/// <summary>なし.</summary>
		NONE,
		/// <summary>スキル.</summary>
		SKILL,
		/// <summary>バフ効果.</summary>
		BUFF,
		/// <summary>壁ジャンプ.</summary>
		HIT_WALL,
		/// <summary>ブリンク.</summary>
		BLINK,
		/// <summary>死亡状態.</summary>
		DYING,
		/// <summary>カットイン.</summary>
		MENU,
		/// <summary>
		/// SWITCH_REQUEST is 7, the last value. New causes go after it so existing numbers keep
		/// their meaning.
		/// </summary>
		SWITCH_REQUEST
	}
}

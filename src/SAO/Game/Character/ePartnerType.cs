namespace SAO.Game.Character
{
	/// <summary>
	/// パートナータイプ
	/// </summary>
	public enum ePartnerType
	{
		/// <summary>
		/// NotExist is 0, so a default value means there is no partner.
		/// </summary>
		NotExist = 0,	// 存在しない
		Koharu,			// こはる
		Npc,			// NPC
	}
}//SAO.Game.Character

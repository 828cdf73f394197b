namespace SAO.Chat
{
	/// <summary>
	/// チャット送信先選択タイプ.
	/// </summary>
	public enum ChatTargetSelectType
	{
		/// <summary>個別指定.</summary>
		Tell,
		/// <summary>グループ宛.</summary>
		Group,
		/// <summary>PT宛.</summary>
		Party
	}
}

namespace SAO.Game.Character
{
	/// <summary>
	/// 方向
	/// </summary>
	public enum eDirection{
		/// <summary>
		/// Values are explicit and not contiguous, so directions cannot be stepped by incrementing.
		/// </summary>
		None	=  0,
		Forward	=  8,
		Right	=  6,
		Left	=  4,
		Back	=  2
	}
}//SAO.Game.Character

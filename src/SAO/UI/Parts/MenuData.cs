namespace SAO.UI.Parts
{
	/// <summary>Data a menu button opens with.</summary>
	public class MenuButtonData
	{
	}

	/// <summary>Data a menu content opens with.</summary>
	public class MenuData
	{
	}
}

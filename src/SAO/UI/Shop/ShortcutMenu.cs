using UnityEngine;
using SAO.Data;

namespace SAO.UI.Shop
{
	/// <summary>One inventory entry as the UI hands it around.</summary>
	public class InventoryDataUI
	{
		public IInventoryData Data;

		public InventoryDataUI(IInventoryData data)
		{
			Data = data;
		}
	}

	/// <summary>The hot-key menu, opened for one inventory entry.</summary>
	public class ShortcutMenu : MonoBehaviour
	{
		public InventoryDataUI inventoryData;
	}
}

/*
 * Loads a hot-key menu prefab once the resource and UI managers are ready, spawns copies of it
 * bound to an inventory entry, and builds a cached four-slot list of the player's item shortcuts.
 * Start sets IsDataChange once the managers are ready, so the first GetSlotDetail call rebuilds
 * the list. Later calls return the same list until IsDataChange is set true again. ShowHotKey
 * needs Start's load to have assigned itemShortcutObject first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SAO.UI;
using SAO.Param;
using SAO.Data;
using SAO.UI.Shop;

public class ItemShortcutManager : Singleton<ItemShortcutManager>
{
    GameObject itemShortcutObject;
	public bool IsDataChange = false;
	/// <summary>
	/// Cache returned by GetSlotDetail. It stays empty until the first rebuild, so a call made
	/// before Start sets IsDataChange returns an empty list.
	/// </summary>
	private List<ItemData> slotDetail_= new List<ItemData>();
    IEnumerator Start()
    {
        // リソース管理の準備ができるまで待つ。
        yield return new WaitUntil(() => ResourceManager.Instance != null && ResourceManager.Instance.IsReady);

        yield return new WaitUntil(() => UIManager.Instance != null);
		IsDataChange = true;
		yield return UIManager.Instance.LoadAsset("ui/main/prefabs/item_shortcut/hotkeymenu", "hotkeymenu", (obj) => {
			itemShortcutObject = obj; 
		}, false);
    }

    public void ShowHotKey(InventoryDataUI inventoryData)
    {
        StartCoroutine(DoShowHotKey(inventoryData));
    }

    IEnumerator DoShowHotKey(InventoryDataUI inventoryData)
    {
        GameObject detailObj = Instantiate(itemShortcutObject);
        detailObj.GetComponent<ShortcutMenu>().inventoryData = inventoryData;
        detailObj.SetActive(true);
        yield return null;

    }

	public List<ItemData> GetSlotDetail(){

		if (IsDataChange) {
			// A slot's index is its shortcut position minus one, and positions with no shortcut
			// stay null.
			List<ItemData> newSlotDetail_ = new List<ItemData> ();
			newSlotDetail_.Add (null);
			newSlotDetail_.Add (null);
			newSlotDetail_.Add (null);
			newSlotDetail_.Add (null);
			List<TItemShortcut> shortcutItems = NonMonoSingleton<UiSettingManager>.Instance.GetShortcut (1);
			List<IInventoryData> itemData_ = Singleton<DataManager>.Instance.PlayerData.Inventory (GameCommonDefine.INVENTORY_TYPE.ITEM).Bag;
			var checkShortCut_ = shortcutItems.Where (x => x.ShortcutType () == UICommonEnum.SHORTCUT_TYPE.ITEM && x.targetId != 0);
			if (checkShortCut_ != null && checkShortCut_.Any ()) {
				// Only positions 1 to 4 are read, and the first match wins; a shortcut at position
				// 3 fills index 2.
				for (int i = 1; i < 5; i++) {
					var sh = (from x in checkShortCut_
                                where x.position == i
                                select x).FirstOrDefault ();
					if (sh != null) {
						var itemInventory = (ItemData)(from x in itemData_
		                            where sh.targetId == x.ItemID
		                            select x).FirstOrDefault ();
						if (itemInventory != null) {
							newSlotDetail_ [i - 1] = itemInventory;
						} else {
							// The shortcut names an item that is not in the bag, so a placeholder
							// with that item id and Stack 0 keeps the slot filled.
							var itemVer = new ItemData ();
							itemVer.ItemID = sh.targetId;
							itemVer.Stack = 0;
							newSlotDetail_ [i - 1] = itemVer;
						}
					}
				}
			}
			IsDataChange = false;
			slotDetail_ = newSlotDetail_;
		}
		return slotDetail_;
	}

}

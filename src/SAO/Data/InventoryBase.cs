using System;
using System.Collections;
using System.Collections.Generic;
using SAO.Param;

namespace SAO.Data
{
    /// <summary>
    /// The inventory of one kind: its bag, up to MaxBagSize entries, and what can be done with them.
    /// </summary>
    public abstract class InventoryBase
    {
        protected List<IInventoryData> m_itemBag = new List<IInventoryData>();

        public List<IInventoryData> Bag { get { return m_itemBag; } }

        public int MaxBagSize { get; protected set; } = 200;

        /// <summary>A card of the master, one of it, or null for an unknown card id.</summary>
        public CardData GetCardDataFromCardId(int cardId, int itemuid)
        {
            if (CardMasterManager.Instance.GetCardMasterByCardId(cardId) == null)
            {
                return null;
            }
            var card = new CardData();
            card.ItemID = cardId;
            card.UniqueID = itemuid;
            card.Stack = 1;
            return card;
        }

        public abstract IEnumerator EquipData(Action<bool> eqResult, GameCommonDefine.INVENTORY_EQUIP_FLAG equipFlag, int? masterId = null, int? uniqueId = null);
        public abstract IEnumerator UnEquipData(Action<bool> eqResult, GameCommonDefine.INVENTORY_EQUIP_FLAG equipFlag, int? masterId = null, int? uniqueId = null);
        public abstract bool UseData(int uid);
        public abstract IEnumerator DeleteData(int uid, Action<bool> result);
        public abstract void SetAllData();
    }

    /// <summary>
    /// Shared state of the inventories.
    /// </summary>
    public class InventoryManagerBase
    {
        /// <summary>Set when the equipment changed, so the inventory UI reloads.</summary>
        public static bool NeedReload { get; set; }
    }
}

/*
 * Fills the bag from the TItem rows of the player DB, then changes it in memory as items are used
 * or deleted; equipping is not supported and always reports false.
 */
using System;
using System.Collections;
using System.Linq;

namespace SAO.Data
{
    /// <summary>
    /// The player's items, read from the player DB. Items are used or deleted, not equipped.
    /// </summary>
    public class ItemInventory : InventoryBase
    {
        public override void SetAllData()
        {
            // Clearing first makes a second call replace the bag instead of appending the same
            // rows again.
            m_itemBag.Clear();
            var db = DbInstance.Instance.GetDatabase(SAOC_DB.playerdb);
            // Rows come in unique_id order, so the bag keeps that order.
            foreach (var row in db.ExecuteQuery("SELECT unique_id, item_id, stack FROM TItem ORDER BY unique_id"))
            {
                var item = new ItemData();
                item.UniqueID = Convert.ToInt32(row["unique_id"]);
                item.ItemID = Convert.ToInt32(row["item_id"]);
                item.Stack = Convert.ToInt32(row["stack"]);
                m_itemBag.Add(item);
            }
        }

        /// <summary>Uses one of the entry; the last one leaves the bag. False for an unknown uid.</summary>
        public override bool UseData(int uid)
        {
            var item = m_itemBag.FirstOrDefault(x => x.UniqueID == uid);
            if (item == null)
            {
                return false;
            }
            // The stack drops before the check: 2 becomes 1 and stays, 1 becomes 0 and the entry
            // leaves the bag.
            if (--item.Stack <= 0)
            {
                m_itemBag.Remove(item);
            }
            return true;
        }

        public override IEnumerator DeleteData(int uid, Action<bool> result)
        {
            // Removes every entry with that uid and passes true when at least one went; the
            // callback runs on the coroutine's first step.
            result(m_itemBag.RemoveAll(x => x.UniqueID == uid) > 0);
            yield break;
        }

        public override IEnumerator EquipData(Action<bool> eqResult, GameCommonDefine.INVENTORY_EQUIP_FLAG equipFlag, int? masterId = null, int? uniqueId = null)
        {
            eqResult(false);
            yield break;
        }

        public override IEnumerator UnEquipData(Action<bool> eqResult, GameCommonDefine.INVENTORY_EQUIP_FLAG equipFlag, int? masterId = null, int? uniqueId = null)
        {
            eqResult(false);
            yield break;
        }
    }

    /// <summary>An item entry of the inventory.</summary>
    public class ItemData : IInventoryData
    {
        public override GameCommonDefine.INVENTORY_TYPE InventoryType { get { return GameCommonDefine.INVENTORY_TYPE.ITEM; } }
    }
}

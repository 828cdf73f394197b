/*
 * Keeps the player's cards in the shared item bag, merges card packets from the server by card id,
 * and manages equip flags per card type. Equip and unequip run as coroutines that report through a
 * callback and then, one frame later, flag the inventory for reload.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using SAO.Network.Packet;
using SAO.Param;


namespace SAO.Data
{
	public class CardInventory : InventoryBase
    {
        public CardInventory()
        {
            
        }

        /// <summary>
        /// ローカル情報のみの追加
        /// </summary>
        public bool AddCard(int cardId, int itemuid = 0)
        {
            // Adds the card locally without merging with an existing entry or checking the bag
            // size; returns false when the card id yields no card data.
            var card = GetCardDataFromCardId(cardId, itemuid);
            if (card == null) return false;

            m_itemBag.Add(card);
            return true;
        }

        public void AddCard(CardPacket Card)
        {
            var Item = GetCardDataFromCardId(Card.cardId, 0);
            if (Item == null) return;

            // The unique id is the card id with bit 29 set; for example, 0x4D2 becomes 0x200004D2.
            Item.UniqueID = (int)Card.cardId | 0x20000000;

            Item.ItemID = (int)Card.cardId;

            Item.Stack = (int)Card.quantity;  // スタック

            var itemInList = m_itemBag.Find(it => it.ItemID == Item.ItemID) as CardData;

            if (itemInList != null)
            {
                itemInList.Stack += Item.Stack;
                // Stacks of the same card id merge, and the grade-up count follows the stack
                // clamped to 1 through 11: stacks of 3 and 10 give 13, so the grade is 11.
                itemInList.GradeUpCount = Mathf.Clamp(itemInList.Stack, itemInList.GradeUpCountMin, itemInList.GradeUpCountMax);
            }
            else
            {
                if (m_itemBag.Count >= MaxBagSize)
                {
                    // When the bag is full, the new card is dropped without notice.
                    return;
                }

                // The grade is set before Exp, which is assigned last and overwrites rather than
                // adds on a merge. The order matters because the Exp setter clamps against the
                // MaxExp of the current grade.
                Item.GradeUpCount = Mathf.Clamp(Item.Stack, Item.GradeUpCountMin, Item.GradeUpCountMax);

                m_itemBag.Add(Item);
            }

            (itemInList ?? Item).Exp = (int)Card.exp;
        }

        public override IEnumerator EquipData(System.Action<bool> eqResult,
            GameCommonDefine.INVENTORY_EQUIP_FLAG equipFlag,
            int? masterId = null,
            int? uniqueId = null
        )
		{
            IInventoryData target = null;
            if (masterId.HasValue && masterId.Value != 0)
            {
                target = m_itemBag.Where(x => x.ItemID == masterId.Value).FirstOrDefault();
            }

            if (target != null)
            {
                var nowType = ((CardData)target).CardMaster.Type;
                // Only one card per card type may hold this flag, so every card of the target's
                // type is unequipped first.
                m_itemBag.Where(x => ((CardData)x).CardMaster.Type == nowType).ToList().ForEach(y => y.EquipFlag.UnEquip(equipFlag));
                target.EquipFlag.UnEquipPage(equipFlag);
                target.EquipFlag.Equip(equipFlag);
                eqResult(true);
            }
            else
            {
                eqResult(false);
            }

            // The callback has already run; the reload flag is set only when the coroutine resumes
            // a frame later.
            yield return null;
            InventoryManagerBase.NeedReload = true;
        }

        public override IEnumerator UnEquipData(System.Action<bool> eqResult,
            GameCommonDefine.INVENTORY_EQUIP_FLAG equipFlag,
            int? masterId = null,
            int? uniqueId = null
        )
		{
            IInventoryData target = null;
            if (masterId.HasValue && masterId.Value != 0)
            {
                // The lookup uses the master id only; a null or 0 id reports false.
                target = m_itemBag.Where(x => x.ItemID == masterId.Value).FirstOrDefault();
            }

            if (target != null)
            {
                target.EquipFlag.UnEquip(equipFlag);
                eqResult(true);
            }
            else
            {
                eqResult(false);
            }

            yield return null;
            InventoryManagerBase.NeedReload = true;
        }
        
        public override bool UseData(int uid)
        {
            return true;
        }
        public override IEnumerator DeleteData(int uid, System.Action<bool> result)
        {
            yield break;
        }
		public override void SetAllData()
		{

		}
	}
}

namespace SAO.Data
{
    /// <summary>
    /// One inventory entry (an item or a card): its ids, stack and equip state, and the stats that
    /// each kind computes for itself (none by default).
    /// </summary>
    public class IInventoryData
    {
        public IInventoryData()
        {
            EquipFlag = new InventoryEquipFlag();
        }

        public virtual int ItemID { get; set; }
        public int UniqueID { get; set; }
        public int Stack { get; set; }
        public InventoryEquipFlag EquipFlag { get; private set; }

        public virtual GameCommonDefine.INVENTORY_TYPE InventoryType { get { return GameCommonDefine.INVENTORY_TYPE.NONE; } }

        public virtual int BaseHpBonus { get { return 0; } }
        public virtual int BaseAttackMin { get { return 0; } }
        public virtual int BaseAttackMax { get { return 0; } }
        public virtual int BaseDefence { get { return 0; } }
        public virtual int BaseCritical { get { return 0; } }
        public virtual int TotalHpBonus { get { return 0; } }
        public virtual int TotalAttackMin { get { return 0; } }
        public virtual int TotalAttackMax { get { return 0; } }
        public virtual int TotalDefence { get { return 0; } }
        public virtual int TotalCritical { get { return 0; } }
        public virtual int GetCostActive { get { return 0; } }
        public virtual int GetCostPassive { get { return 0; } }
    }

    /// <summary>
    /// Where an entry is equipped: a set of GameCommonDefine.INVENTORY_EQUIP_FLAG bits.
    /// </summary>
    public class InventoryEquipFlag
    {
        /// <summary>The bits of each page of slots: the partner slots, player page 1 and player page 2.</summary>
        private static readonly int[] Pages =
        {
            0x3C,	// PARTNER_SLOT_1..4
            0x7C0,	// PLAYER_PAGE_1 and its slots
            0xF800,	// PLAYER_PAGE_2 and its slots
        };

        public GameCommonDefine.INVENTORY_EQUIP_FLAG Flag { get; set; }

        public void Equip(GameCommonDefine.INVENTORY_EQUIP_FLAG flag)
        {
            Flag |= flag;
        }

        public void UnEquip(GameCommonDefine.INVENTORY_EQUIP_FLAG flag)
        {
            Flag &= ~flag;
        }

        /// <summary>Clears every slot of each page that the flag lies in.</summary>
        public void UnEquipPage(GameCommonDefine.INVENTORY_EQUIP_FLAG flag)
        {
            foreach (var page in Pages)
            {
                if (((int)flag & page) != 0)
                {
                    Flag &= (GameCommonDefine.INVENTORY_EQUIP_FLAG)~page;
                }
            }
        }
    }
}

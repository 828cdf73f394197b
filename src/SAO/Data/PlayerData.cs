using System.Collections.Generic;

namespace SAO.Data
{
    /// <summary>
    /// The player's data: one inventory of each kind, filled from the player DB when made.
    /// </summary>
    public class SaoPlayerData
    {
        private Dictionary<GameCommonDefine.INVENTORY_TYPE, InventoryBase> inventories = new Dictionary<GameCommonDefine.INVENTORY_TYPE, InventoryBase>
        {
            { GameCommonDefine.INVENTORY_TYPE.ITEM, new ItemInventory() },
            { GameCommonDefine.INVENTORY_TYPE.CARD, new CardInventory() },
        };

        public SaoPlayerData()
        {
            foreach (var inventory in inventories.Values)
            {
                inventory.SetAllData();
            }
        }

        /// <summary>The inventory of a kind, or null for a kind without one.</summary>
        public InventoryBase Inventory(GameCommonDefine.INVENTORY_TYPE type)
        {
            InventoryBase inventory;
            inventories.TryGetValue(type, out inventory);
            return inventory;
        }
    }

    /// <summary>
    /// Holds the player data, made on first use once the player DB is open.
    /// </summary>
    public class DataManager : Singleton<DataManager>
    {
        private SaoPlayerData playerData;

        public SaoPlayerData PlayerData
        {
            get { return playerData ?? (playerData = new SaoPlayerData()); }
        }
    }
}

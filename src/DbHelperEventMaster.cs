using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Event masters: the menu entries each NPC offers.
/// </summary>
public class DbHelperEventMaster : DbHelper<DbHelperEventMaster>
{
    private List<MNpcTalkMaster> npcTalkMasters;

    public DbHelperEventMaster()
    {
        npcTalkMasters = GetMasterAll<MNpcTalkMaster>(SAOC_DB.gamemaster).OrderBy(x => x.menu_order).ToList();
    }

    /// <summary>The menu entries of one NPC in their order, empty when it has none.</summary>
    public List<MNpcTalkMaster> GetNpcTalkMaster(uint areaId, uint objId)
    {
        return npcTalkMasters.Where(x => x.area_masterid == areaId && x.obj_id == objId).ToList();
    }
}

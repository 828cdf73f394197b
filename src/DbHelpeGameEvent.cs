/*
 * Loads condition and game event masters from the game master database at construction and serves
 * them from memory. Condition rows are grouped by condition_masterid, and each group is ordered by
 * condition_step, then by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class DbHelpeGameEvent : DbHelper<DbHelpeGameEvent>
{
    private Dictionary<uint, List<MConditionMaster>> m_conditionMaster = new Dictionary<uint, List<MConditionMaster>>();

    private List<MGameEventMaster> m_gameEventMaster;

    public DbHelpeGameEvent()
    {
        this.InitConditionMaster();
        this.InitGameEventMaster();
        GC.Collect();
    }

    private void InitConditionMaster()
    {
        List<MConditionMaster> conditionMaster = this.GetMasterAll<MConditionMaster>(SAOC_DB.gamemaster);
        foreach (MConditionMaster eachMaster in conditionMaster)
        {
            uint key = eachMaster.condition_masterid;

            List<MConditionMaster> masterList = null;
            if (this.m_conditionMaster.ContainsKey(key))
            {
                masterList = this.m_conditionMaster[key];
            }
            else
            {
                masterList = new List<MConditionMaster>();
                this.m_conditionMaster.Add(key, masterList);
            }

            masterList.Add(eachMaster);
        }

        foreach (KeyValuePair<uint, List<MConditionMaster>> pair in this.m_conditionMaster)
        {
            List<MConditionMaster> list = pair.Value;
            // OrderBy is stable, so the later key becomes the primary one and id order survives
            // among equal steps: rows (id 5, step 1), (id 2, step 2), (id 3, step 1) end up as ids
            // 3, 5, 2.
            List<MConditionMaster> sorted = list.OrderBy(x => x.id).OrderBy(x => x.condition_step).ToList();
            // Refilling the same list instance keeps the dictionary itself unchanged while it is
            // being enumerated.
            list.Clear();
            list.AddRange(sorted);
        }
    }

    private void InitGameEventMaster()
    {
        this.m_gameEventMaster = this.GetMasterAll<MGameEventMaster>(SAOC_DB.gamemaster);
    }

    /// <summary>
    /// Known ids get the cached list itself, so changes made by a caller persist for later lookups;
    /// unknown ids get a new empty list.
    /// </summary>
    public List<MConditionMaster> GetConditionMasterList(uint conditionId)
    {
        if (this.m_conditionMaster.ContainsKey(conditionId))
        {
            return this.m_conditionMaster[conditionId];
        }

        return new List<MConditionMaster>();
    }

    public List<MGameEventMaster> GetGameEventMasterAll()
    {
        return this.m_gameEventMaster;
    }

    public List<MGameEventMaster> GetGameEventMasterByAreaId(uint areaId)
    {
        return this.m_gameEventMaster.Where(x => x.area_masterid == areaId).ToList();
    }
}

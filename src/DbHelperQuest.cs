/*
 * Reads the quest and quest-step tables once, when the singleton is made, and answers every lookup
 * from those in-memory lists; the steps are sorted first, so each quest's filtered steps keep step
 * order.
 */
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Quest masters and their steps.
/// </summary>
public class DbHelperQuest : DbHelper<DbHelperQuest>
{
    private List<MQuestMaster> questMasters;
    private List<MQuestStepMaster> stepMasters;

    public DbHelperQuest()
    {
        questMasters = GetMasterAll<MQuestMaster>(SAOC_DB.gamemaster);
        stepMasters = GetMasterAll<MQuestStepMaster>(SAOC_DB.gamemaster).OrderBy(x => x.step).ToList();
    }

    public List<MQuestMaster> GetQuestMasterAll()
    {
        // Returns the held list itself, so changing it changes what later lookups see.
        return questMasters;
    }

    public MQuestMaster GetQuestMaster(uint questId)
    {
        // Null when no quest has this id.
        return questMasters.FirstOrDefault(x => x.quest_masterid == questId);
    }

    /// <summary>The steps of one quest, in step order.</summary>
    public List<MQuestStepMaster> GetQuestStepMaster(uint questId)
    {
        return stepMasters.Where(x => x.quest_masterid == questId).ToList();
    }
}

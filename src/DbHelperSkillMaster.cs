/*
 * Reads the skill, skill power-up, buff and buff power-up tables once, in the constructor, and
 * answers lookups from memory; each skill gets its power-up rows attached up front, while buffs
 * and their power-ups are filtered on each call.
 */
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Skill and buff masters: skills with their power-up rows, buffs and buff power-ups by buff id.
/// </summary>
public class DbHelperSkillMaster : DbHelper<DbHelperSkillMaster>
{
    private List<MSkillMaster> skillMasters;
    private List<MBuffMaster> buffMasters;
    private List<MBuffPowerupMaster> buffPowerupMasters;

    public DbHelperSkillMaster()
    {
        skillMasters = GetMasterAll<MSkillMaster>(SAOC_DB.gamemaster);
        var powerups = GetMasterAll<MSkillPowerupMaster>(SAOC_DB.gamemaster);
        foreach (var skill in skillMasters)
        {
            // Filtered by skill id; a skill with no power-up rows gets an empty list, not null.
            skill.MSkillPowerupList = powerups.Where(x => x.skill_masterid == skill.skill_masterid).ToList();
        }
        buffMasters = GetMasterAll<MBuffMaster>(SAOC_DB.gamemaster);
        buffPowerupMasters = GetMasterAll<MBuffPowerupMaster>(SAOC_DB.gamemaster);
    }

    public MSkillMaster GetMSkillMaster(int skillId)
    {
        // Null for an unknown id, whereas the buff lookups below return a list that may be empty.
        return skillMasters.FirstOrDefault(x => x.skill_masterid == skillId);
    }

    public List<MBuffMaster> GetMBuffMaster(int buffId)
    {
        return buffMasters.Where(x => x.buff_masterid == buffId).ToList();
    }

    public List<MBuffPowerupMaster> GetMBuffPowerupMaster(int buffId)
    {
        return buffPowerupMasters.Where(x => x.buff_masterid == buffId).ToList();
    }
}

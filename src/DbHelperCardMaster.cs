using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Card masters, each with the level-up rows of its level-up table.
/// </summary>
public class DbHelperCardMaster : DbHelper<DbHelperCardMaster>
{
    private List<MCardMaster> cardMasters;
    private List<MCardLevelupMaster> levelupMasters;

    public DbHelperCardMaster()
    {
        cardMasters = GetMasterAll<MCardMaster>(SAOC_DB.gamemaster);
        levelupMasters = GetMasterAll<MCardLevelupMaster>(SAOC_DB.gamemaster).OrderBy(x => x.level).ToList();
        foreach (var card in cardMasters)
        {
            card.LevelUpList = GetMCardLevelupMaster(card.card_levelup_masterid);
        }
    }

    public MCardMaster GetMCardMaster(int cardId)
    {
        return cardMasters.FirstOrDefault(x => x.card_masterid == cardId);
    }

    /// <summary>The rows of one level-up table, by level.</summary>
    public List<MCardLevelupMaster> GetMCardLevelupMaster(int levelupMasterId)
    {
        return levelupMasters.Where(x => x.card_levelup_masterid == levelupMasterId).ToList();
    }
}

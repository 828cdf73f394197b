using System.Collections.Generic;
using System.Linq;

namespace SAO.Param
{
    /// <summary>Card masters by card id.</summary>
    public class CardMasterManager : NonMonoSingleton<CardMasterManager>
    {
        public MCardMaster GetCardMasterByCardId(int cardId)
        {
            return DbHelperCardMaster.Instance.GetMCardMaster(cardId);
        }
    }

    /// <summary>Skill masters by skill id.</summary>
    public class SkillMasterManager : NonMonoSingleton<SkillMasterManager>
    {
        public MSkillMaster GetSkillMasterBySkillId(int skillId)
        {
            return DbHelperSkillMaster.Instance.GetMSkillMaster(skillId);
        }
    }

    /// <summary>
    /// Card level-up tables. The rows of grade-up count n follow those of n - 1, so a card of grade-up
    /// count n levels through the rows of counts 1 to n.
    /// </summary>
    public class LevelUpMasterManager : NonMonoSingleton<LevelUpMasterManager>
    {
        /// <summary>The rows of one table for one grade-up count, by level.</summary>
        public List<MCardLevelupMaster> GetCardLevelupMasterByLevelupMasterId(int levelupMasterId, int quantity)
        {
            return DbHelperCardMaster.Instance.GetMCardLevelupMaster(levelupMasterId).Where(x => x.quantity == quantity).ToList();
        }

        /// <summary>
        /// The highest level whose total the exp reaches, among the rows of grade-up counts up to
        /// gradeUpCount, and how far (0 to 100) the exp has gone towards the next level; level 1 and
        /// rate 0 when there are no rows.
        /// </summary>
        public static void CalculateCardLevel(int levelupMasterId, int exp, int gradeUpCount, out int level, out int rate)
        {
            level = 1;
            rate = 0;
            var reached = DbHelperCardMaster.Instance.GetMCardLevelupMaster(levelupMasterId)
                .Where(x => x.quantity <= gradeUpCount && x.total <= exp).LastOrDefault();
            if (reached != null)
            {
                level = reached.level;
                rate = reached.next > 0 ? System.Math.Min(100, (exp - reached.total) * 100 / reached.next) : 0;
            }
        }
    }

    /// <summary>The player's UI settings.</summary>
    public class UiSettingManager : NonMonoSingleton<UiSettingManager>
    {
        /// <summary>The hot-key rows of one shortcut group.</summary>
        public List<TItemShortcut> GetShortcut(int group)
        {
            return DbHelperUiSetting.Instance.GetItemShortcut(group);
        }
    }

    /// <summary>Ids of the text-master entries this part of the game reads.</summary>
    public enum TextMasterEnum
    {
        System_Hud_Quest_Info_Accept_Format,
        System_Quest_MapMove_Check,
    }

    /// <summary>Localised texts by TextMasterEnum, from the text master under the member's name.</summary>
    public class TextMasterParamManager
    {
        /// <summary>With replaceLineBreak, each "\n" written in the master becomes a line break.</summary>
        public string GetTextMaster(TextMasterEnum id, bool replaceLineBreak = true)
        {
            var text = DbHelperTextMaster.Instance.GetText(id.ToString()) ?? string.Empty;
            return replaceLineBreak ? text.Replace("\\n", "\n") : text;
        }
    }
}

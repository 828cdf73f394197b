using System.Collections.Generic;
using SAO.Network.Packet;

// Rows of the master tables (and the player DB's item-shortcut table). Each class reads the table
// of its own name; the fields are its columns, except the lists that the helpers fill.

public class MConditionMaster
{
    public int id;
    public uint condition_masterid;
    public int condition_step;
}

public class MGameEventMaster
{
    public uint game_event_masterid;
    public GameEventType EventType;
    public uint area_masterid;
    /// <summary>What the event is about: the NPC, zone, area, dungeon or activate point.</summary>
    public uint target_id;
}

public class MActivatePointMaster
{
    public uint activate_masterid;
    public uint area_masterid;
    public uint player_pop_id;
    public uint condition_masterid;
    /// <summary>1 for a point shown on the map, which the player can transfer to.</summary>
    public int view_flag;
    public string name;
    public int floor_id;
    public int zone_id;
}

public class MQuestMaster
{
    public uint quest_masterid;
    public QuestType quest_type;
    public bool LoopFlg;
    public bool IsEnableCancel;
}

public class MQuestStepMaster
{
    public uint quest_masterid;
    public int step;
    public QuestStepType step_type;
    /// <summary>The enemy a Defeat step counts, or the game event (activate point for Activate) the step waits for.</summary>
    public uint target_id;
    public int count;
}

public class MCardMaster
{
    public int card_masterid;
    public int base_card_masterid;
    public int card_levelup_masterid;
    public int cost;
    public int hp;
    public int max_hp;
    public int atk;
    public int max_atk;
    public int def;
    public int max_def;
    public int MaxLv;
    public int passive_skill_name_id;
    public int skill_masterid;
    public GameCommonDefine.INVENTORY_TYPE InventoryType;
    public GameCommonDefine.CARD_TYPE Type;
    public List<MCardLevelupMaster> LevelUpList;
}

public class MCardLevelupMaster
{
    public int card_levelup_masterid;
    /// <summary>The grade-up count whose levels this row belongs to.</summary>
    public int quantity;
    public int level;
    /// <summary>Exp from this level to the next.</summary>
    public int next;
    /// <summary>Exp in all to reach this level.</summary>
    public int total;
}

public class MSkillMaster
{
    public int skill_masterid;
    public int sp;
    public List<MSkillPowerupMaster> MSkillPowerupList;
}

public class MSkillPowerupMaster
{
    public int skill_masterid;
    public string define_name;
    public int value;
}

public class MBuffMaster
{
    public int buff_masterid;
    public int category;
    public int priority;
    public string icon_path;
    public int effect_id;
}

public class MBuffPowerupMaster
{
    public int buff_masterid;
    public string define_name;
    public int intercept;
    public int slope;
}

public class MTextMaster
{
    public string text_key;
    public string text;
}

public class MNpcTalkMaster
{
    public uint area_masterid;
    public uint obj_id;
    public int menu_order;
    public SAO.UI.eNpcMenuResult menu_result;
    public string text;
}

/// <summary>One hot-key slot of the player DB.</summary>
public class TItemShortcut
{
    public int shortcut_group;
    public int position;
    public int kind;
    public int targetId;

    public UICommonEnum.SHORTCUT_TYPE ShortcutType()
    {
        return (UICommonEnum.SHORTCUT_TYPE)kind;
    }
}

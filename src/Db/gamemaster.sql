-- Schema of the master DB (gamemaster). The CDN's build fills it from the rows kept beside the
-- served files, one TSV file a table. Enum columns are TEXT: a member's name or its number.
CREATE TABLE MConditionMaster (id INTEGER, condition_masterid INTEGER, condition_step INTEGER);
CREATE TABLE MGameEventMaster (game_event_masterid INTEGER, EventType TEXT, area_masterid INTEGER, target_id INTEGER);
CREATE TABLE MActivatePointMaster (activate_masterid INTEGER, area_masterid INTEGER, player_pop_id INTEGER, condition_masterid INTEGER, view_flag INTEGER, name TEXT, floor_id INTEGER, zone_id INTEGER);
CREATE TABLE MQuestMaster (quest_masterid INTEGER, quest_type TEXT, LoopFlg INTEGER, IsEnableCancel INTEGER);
CREATE TABLE MQuestStepMaster (quest_masterid INTEGER, step INTEGER, step_type TEXT, target_id INTEGER, count INTEGER);
CREATE TABLE MCardMaster (card_masterid INTEGER, base_card_masterid INTEGER, card_levelup_masterid INTEGER, cost INTEGER, hp INTEGER, max_hp INTEGER, atk INTEGER, max_atk INTEGER, def INTEGER, max_def INTEGER, MaxLv INTEGER, passive_skill_name_id INTEGER, skill_masterid INTEGER, InventoryType TEXT, Type TEXT);
CREATE TABLE MCardLevelupMaster (card_levelup_masterid INTEGER, quantity INTEGER, level INTEGER, next INTEGER, total INTEGER);
CREATE TABLE MSkillMaster (skill_masterid INTEGER, sp INTEGER);
CREATE TABLE MSkillPowerupMaster (skill_masterid INTEGER, define_name TEXT, value INTEGER);
CREATE TABLE MBuffMaster (buff_masterid INTEGER, category INTEGER, priority INTEGER, icon_path TEXT, effect_id INTEGER);
CREATE TABLE MBuffPowerupMaster (buff_masterid INTEGER, define_name TEXT, intercept INTEGER, slope INTEGER);
CREATE TABLE MTextMaster (text_key TEXT, text TEXT);
CREATE TABLE MNpcTalkMaster (area_masterid INTEGER, obj_id INTEGER, menu_order INTEGER, menu_result TEXT, text TEXT);

/*
 * Wraps one owned card and derives its level, skill and stats from the accumulated Exp and the
 * grade-up count. The card and skill master rows are fetched lazily from ItemID, and each change
 * to ItemID, Exp or GradeUpCount runs RecalcParameters. That method clamps Exp, asks
 * LevelUpMasterManager for the level, interpolates HP, attack and defence between the master's
 * base and max values, and rebuilds the passive PowerUp bonus. The Base and Total stat overrides
 * report these results to the inventory, and the level-up properties read the per-grade level
 * table.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using SAO.Utility;
using SAO.Param;
using SAO.Network.Packet;
using UnityEngine;
using System.Linq;

namespace SAO.Data
{
    public class CardData : IInventoryData
    {
        #region private param

        private int _Exp = 0;

        private MCardMaster _cardMaster = null;
        private MSkillMaster _skillMaster = null;
        private PowerUp _powerUp = null;

        private int _enhancedLevel = 0;
        private int _skillLevel = 0;
        private int _GradeUpCount = 1;
        #endregion private param

        #region public property

        public int Exp {
            get{
                return _Exp;
            }
            set{
                _Exp = value;
                // Every Exp change triggers a full recalculation, including the clamp to MaxExp.
                RecalcParameters();
            }
        }
        public MCardMaster CardMaster {
            get{
                // The row is fetched once. RecalcParameters runs right after because it returns
                // early while _cardMaster is null.
                if (null == _cardMaster) {
                    _cardMaster = CardMasterManager.Instance.GetCardMasterByCardId(ItemID);
                    RecalcParameters();
                }
                return _cardMaster;
            }
        }
        public int SkillID { get; private set; }
        public MSkillMaster SkillMaster {
            get{
                if (null == _skillMaster) {
                    // A failed lookup leaves _skillMaster null, so the lookup is retried on each
                    // access.
                    SkillID = ValidSkillId(CardMaster);
                    _skillMaster = SkillMasterManager.Instance.GetSkillMasterBySkillId(SkillID);
                }
                return _skillMaster;
            }
        }
        public PowerUp CardPowerup {
            get{
                // Reading the bonus first makes sure the card master is loaded and the PowerUp is
                // built; without a master the bonus stays null.
                if (null == _cardMaster) {
                    _cardMaster = CardMasterManager.Instance.GetCardMasterByCardId(ItemID);
                    RecalcParameters();
                }
                return _powerUp;
            }
        }

        public override int ItemID
        {
            get { return base.ItemID; }
            // Clearing _skillMaster makes the next SkillMaster read resolve the skill of the new
            // card instead of the old one.
            set { base.ItemID = value; _cardMaster = CardMasterManager.Instance.GetCardMasterByCardId(ItemID); _skillMaster = null; RecalcParameters(); }
        }
        public int BaseCardID 
        {
            get 
            {
                // Without a master row the card is treated as its own base card.
                if (null == CardMaster)
                {
                    return ItemID;
                }
                else
                {
                    return CardMaster.base_card_masterid;
                }
            }
        }
        public string Name { get; set; }
		public override GameCommonDefine.INVENTORY_TYPE InventoryType
		{
			get{ return CardMaster.InventoryType;}
		}

        //カードレベル上昇情報リスト
        public List<MCardLevelupMaster> CurrentLevelupMasterList
        {
            get { 
                var levelupMasterList = new List<MCardLevelupMaster>();
                // Appends the level rows of grades 1 through GradeUpCount in order, so index n-1
                // holds level n across all unlocked grades. The list is rebuilt on every read.
                for (var i = 1; i <= GradeUpCount; i++)
                {
                    levelupMasterList.AddRange(
                        LevelUpMasterManager.Instance.GetCardLevelupMasterByLevelupMasterId(
                            CardMaster.card_levelup_masterid, 
                            i));
                }
                return levelupMasterList;
            }
        }
        public MCardLevelupMaster CurrentLevelupMaster
        {
            // EnhancedLevel 1 reads index 0; a level of 0, or one past the list, throws.
            get { return CurrentLevelupMasterList[EnhancedLevel - 1]; }
        }
        public MCardLevelupMaster NextLevelupMaster
        {
            // The row at index EnhancedLevel belongs to the next level; at the last level this is
            // null.
            get { return EnhancedLevel < CurrentLevelupMasterList.Count ? CurrentLevelupMasterList[EnhancedLevel] : null; }
        }
        public MCardLevelupMaster LastLevelupMaster
        {
            get { return CurrentLevelupMasterList.Last(); }
        }


        public int MaxLevel
        {
            get{
                if (CardMaster.LevelUpList != null && CardMaster.LevelUpList.Count > 0) {
					// Takes the last LevelUpList row whose quantity equals the grade-up count. Its
					// level is the cap for that grade, and 1 is used when no row matches.
					var matchQuantityMax = CardMaster.LevelUpList.FindLast(x => x.quantity == GradeUpCount);
                    if (matchQuantityMax!= null)
						return matchQuantityMax.level;
                }
                return 1;
            }
        }
        public int MaxExp
        {
            get{
                if (CardMaster.LevelUpList != null && CardMaster.LevelUpList.Count > 0) {
                    var matchQuantityMax = CardMaster.LevelUpList.FindLast(x => x.quantity == GradeUpCount);
                    if (matchQuantityMax != null)
                        return matchQuantityMax.total;
                }
                // Returning the current Exp when no row matches turns the clamp in
                // RecalcParameters into a no-op.
                return Exp;
            }
        }
        public bool IsMaxLevel
        {
            get
            {
                return EnhancedLevel >= MaxLevel;
            }
        }
        public int NextExp
        {
            get
            {
                return CurrentLevelupMaster.next;
            }
        }
        public int RemainingExp
        {
            get
            {
                // This is the Exp already gained inside the current level. With a row total of 100
                // and next of 50, Exp 120 gives 20 gained and 30 remaining.
                var notAddTotal = Exp - CurrentLevelupMaster.total;
                return NextExp - notAddTotal;
            }
        }

        static public int ValidSkillId(MCardMaster master) {
            // Passive cards take their skill from passive_skill_name_id; all others take it from
            // skill_masterid.
            if (master.Type == GameCommonDefine.CARD_TYPE.PASSIVE) {
                return master.passive_skill_name_id;
            } else {
                return master.skill_masterid;
            }
        }

        public override int BaseHpBonus 
        {
            get
            {
                return HpBonus;
            }
        }
        public override int BaseAttackMin
        {
            get
            {
                // A card has a single attack value, so the min and max figures, base and total,
                // all use Attack.
                return Attack;
            }
        }
        public override int BaseAttackMax
        {
            get
            {
                return Attack;
            }
        }
        public override int BaseDefence
        {
            get
            {
                return Defence;
            }
        }
        public override int BaseCritical
        {
            get
            {
                return Critical;
            }
        }

        public override int TotalHpBonus
        {
            get
            {
                return HpBonus + PowerUpHpBonus;
            }
        }
        public override int TotalAttackMin
        {
            get
            {
                return Attack + PowerUpAttack;
            }
        }
        public override int TotalAttackMax
        {
            get
            {
                return Attack + PowerUpAttack;
            }
        }
        public override int TotalDefence
        {
            get
            {
                return Defence + PowerUpDefence;
            }
        }
        public override int TotalCritical
        {
            get
            {
                return Critical + PowerUpCritical;
            }
        }

        public override int GetCostActive 
        {
            get
            {
                // A card counts only toward the cost pool of its own type; a missing master gives
                // 0 for both pools.
                if (CardMaster != null && CardMaster.Type == GameCommonDefine.CARD_TYPE.ACTIVE) return CardMaster.cost;
                return 0;
            }
        }
        public override int GetCostPassive 
        {
            get
            {
                if (CardMaster != null && CardMaster.Type == GameCommonDefine.CARD_TYPE.PASSIVE) return CardMaster.cost;
                return 0;
            }
        }

        public int EnhancedLevel {
            get{ return _enhancedLevel;}
            set{_enhancedLevel = value;}
        }
        public int SkillLevel {
            get {return _skillLevel;}
            set {_skillLevel = value;}
        }
        public int ExpRate { get; private set; }
        public int SpCost { get; private set; }
        public int Attack { get; private set; }
        public int Defence { get; private set; }
        public int HpBonus { get; private set; }
        public int Critical { get; private set; }

        public int GradeUpCount
        {
            get
            {
                return _GradeUpCount;
            }
            set
            {
                _GradeUpCount = value;
                RecalcParameters();
            }
        }
        public int GradeUpCountMin { get { return 1; }}
        /// <summary>
        /// CardInventory uses these bounds to clamp GradeUpCount from the stack size.
        /// </summary>
        public int GradeUpCountMax { get { return 11; } }
        public int PowerUpAttack {
            get {
                // The bonus is 0 while CardPowerup is null, for example when no card master was
                // found.
                return CardPowerup != null ? CardPowerup.GetAttack : 0;
            }
        }
        public int PowerUpDefence {
            get {
                return CardPowerup != null ? CardPowerup.GetDefence : 0;
            }
        }
        public int PowerUpHpBonus {
            get {
                return CardPowerup != null ? CardPowerup.GetMaxHp : 0;
            }
        }
        public int PowerUpCritical {
            get {
                return CardPowerup != null ? CardPowerup.GetCritical : 0;
            }
        }
        #endregion property

        #region public method
        public CardData()
        {
        }
        public void RecalcParameters() {
            // Without a card master nothing can be derived, so the previous values remain.
            if (null == _cardMaster) {
                return;
            }

            // Setting Exp here re-enters RecalcParameters through the setter with Exp now equal to
            // MaxExp. That nested call does the calculation, so this call returns.
            if (Exp > MaxExp) {
                Exp = MaxExp;
                return;
            }
            var card_master = CardMaster;
            var skill_master = SkillMaster;
            int lv = 1;
            int rate = 0;
            LevelUpMasterManager.CalculateCardLevel(CardMaster.card_levelup_masterid, Exp, GradeUpCount, out lv, out rate);

            EnhancedLevel = lv;
            // One skill level per ten card levels: level 9 gives 1, level 10 gives 2 and level 25
            // gives 3.
            SkillLevel = 1 + EnhancedLevel / 10;
            ExpRate = rate;

            HpBonus = CalcCurrentStatusValueWithLevel(CardMaster.hp, CardMaster.max_hp);
            Attack  = CalcCurrentStatusValueWithLevel(CardMaster.atk, CardMaster.max_atk);
            Defence = CalcCurrentStatusValueWithLevel(CardMaster.def, CardMaster.max_def);
            if (SkillMaster == null) {
                UnityEngine.Debug.LogError("CardData RecalcParameters:not found SkillMaster");
                // Returning here leaves SpCost and _powerUp at their previous values.
                return;
            }
            SpCost = SkillMaster.sp;

            
            // The bonus is rebuilt from scratch each time; active cards end with an empty PowerUp.
            _powerUp = new PowerUp();

            // カードパラメータに加えられる補正値
            if (card_master.Type == GameCommonDefine.CARD_TYPE.PASSIVE) {
                List<MSkillPowerupMaster> pw = skill_master.MSkillPowerupList;
                foreach (var skill_powerup_master in pw) {
                    var type = (PowerUpList)System.Enum.Parse(typeof(PowerUpList), skill_powerup_master.define_name);
                    _powerUp[(int)type] += skill_powerup_master.value;
                }
            }
        }
        #endregion public method

        #region private method
        private int CalcCurrentStatusValueWithLevel(int BaseValue, int AscendValue)
        {
            int calcPara = BaseValue;

            var lvDifference = AscendValue - BaseValue;
            // Linear interpolation by level, with the multiply done before the integer division.
            // Base 100, max 300, level 5 and MaxLv 20 give 100 + 200 * 5 / 20 = 150. A MaxLv of 0
            // throws DivideByZeroException.
            calcPara += lvDifference * EnhancedLevel / CardMaster.MaxLv;

            return calcPara;
        }
        public CardData Clone()
        {
            var card = new CardData();
			card.EquipFlag.Flag = EquipFlag.Flag;
            card.UniqueID = UniqueID;
            // Setting ItemID loads the master and recalculates while Exp is still 0.
            card.ItemID = ItemID;
            card.Name = Name;
            card.EnhancedLevel = EnhancedLevel;
            card.SkillLevel = SkillLevel;
            card.SpCost = SpCost;
            card.HpBonus = HpBonus;
            card.Attack = Attack;
            card.Defence = Defence;
            card.Critical = Critical;
            card.Stack = Stack;
            // Exp and grade are written to the backing fields so the setters do not recalculate
            // twice. The single RecalcParameters below then rederives level, skill level and stats
            // from them, overwriting the copied values; Critical is not recalculated, so its
            // copied value stays.
            card._Exp = _Exp;
            card._GradeUpCount = _GradeUpCount;
            card.RecalcParameters();
            return card;
        }
        #endregion private method
    }
}

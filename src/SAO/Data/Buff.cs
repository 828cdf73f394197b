/*
 * Holds one buff's id, level, remaining time and display data, filled from the buff master tables
 * that DbHelperSkillMaster looks up. The BuffUnit constructor also builds the PowerUp stat bonuses
 * from the power-up master rows, scaled by the buff level. The int and MBuffMaster constructors
 * set level 1 and a remaining time of 10 and leave powerup null. Copy moves state between two
 * existing instances, and the two Get methods are the lookups the constructors rely on.
 */
using System.Collections.Generic;
using System.Linq;

using SAO.Network.Packet;
using SAO.Param;
using SAO.Game.BuffUI;

namespace SAO.Data
{
	public class Buff
    {
        public Buff()
        {
			Category = 0;
            BuffID = 0;
            BuffLevel = 0;
            RemainTime = 0;
            BuffEffectPriority = 0;
            IconPath = string.Empty;
            EffectID = 0;
            PlayEffect = false;
            IsPlayingEffect = false;

            // Of the constructors, only this one and the BuffUnit one (when power-up rows exist)
            // create a PowerUp; the others leave powerup null.
            powerup = new PowerUp();
        }
        public Buff(BuffUnit buf)
        {
            BuffID = buf.buffid;
            BuffLevel = buf.level;
            RemainTime = buf.time;

            MBuffMaster buffMaster = GetBuffMaster(BuffID);
            if (null == buffMaster)
            {
                // An unknown buff id keeps the id, level and time but leaves Category at 0 and
                // IconPath and powerup null.
                return;
            }

            Category = (short)buffMaster.category;
            BuffEffectPriority = buffMaster.priority;
            IconPath = buffMaster.icon_path;
            EffectID = buffMaster.effect_id;
            PlayEffect = false;
            IsPlayingEffect = false;

            List<MBuffPowerupMaster> powerup_list = GetBuffPowerupMaster(BuffID);
            if (null != powerup_list)
            {
                powerup = new PowerUp();

                foreach (MBuffPowerupMaster powerup_master in powerup_list)
                {
                    // Enum.Parse throws if define_name names no PowerUpList member. Each row adds
                    // intercept + slope * (level - 1): intercept 5, slope 2 and level 3 give 9.
                    // Rows that share a name add up.
                    PowerUpList type = (PowerUpList)System.Enum.Parse(typeof(PowerUpList), powerup_master.define_name);
                    powerup[(int)type] += powerup_master.intercept + (powerup_master.slope * (buf.level - 1));
                }
            }
        }
        public Buff(int buffId)
        {
            BuffID = buffId;
            BuffLevel = 1;
            RemainTime = 10f;

            MBuffMaster buffMaster = GetBuffMaster(BuffID);
            if (null == buffMaster)
            {
                return;
            }
            Category = (short)buffMaster.category;
            BuffEffectPriority = buffMaster.priority;
            IconPath = buffMaster.icon_path;
            EffectID = buffMaster.effect_id;
            PlayEffect = false;
            IsPlayingEffect = false;
        }
        public Buff(MBuffMaster buffMaster)
        {
            BuffID = buffMaster.buff_masterid;
            BuffLevel = 1;
            RemainTime = 10f;

            Category = (short)buffMaster.category;
            BuffEffectPriority = buffMaster.priority;
            IconPath = buffMaster.icon_path;
            EffectID = buffMaster.effect_id;
            PlayEffect = false;
            IsPlayingEffect = false;
        }

        public short Category{ get; set; }
        public int BuffID{ get; set; }

        public int BuffLevel{ get; set; }

        public int BuffEffectPriority{ get; set; }

        public float RemainTime{ get; set; }

        public string IconPath{ get; set; }

        public int EffectID{ get; set; }

        public bool PlayEffect{ get; set; }

        public bool IsPlayingEffect{ get; set; }

        public PowerUp powerup { get; private set; }

        //現在のデータを引数のデータにコピー
        public static void Copy(Buff src , Buff dst)
        {
			// IsPlayingEffect is not copied, so dst keeps its own playing state.
			dst.Category = src.Category;
            dst.BuffID = src.BuffID;
            dst.BuffLevel = src.BuffLevel;
            dst.BuffEffectPriority = src.BuffEffectPriority;
            dst.PlayEffect = src.PlayEffect;
            dst.RemainTime = src.RemainTime;            
            dst.IconPath = src.IconPath;
            dst.EffectID = src.EffectID;
            dst.powerup = src.powerup;
        }
        public MBuffMaster GetBuffMaster(int buffID = int.MinValue)
        {
            // int.MinValue stands for "no argument given", so the buff's own BuffID is looked up.
            if (buffID == int.MinValue) buffID = BuffID;

            List<MBuffMaster> buffMaster = DbHelperSkillMaster.Instance.GetMBuffMaster(buffID);
            // Only the first matching master row is used; a null or empty result gives null.
            if ((null != buffMaster) && (0 < buffMaster.Count))
            {
                return buffMaster[0];
            }
            else
            {
                return null;
            }
        }

        public List<MBuffPowerupMaster> GetBuffPowerupMaster(int buffID = int.MinValue)
        {
            if (buffID == int.MinValue) buffID = BuffID;

            List<MBuffPowerupMaster> buffPowerupMaster = DbHelperSkillMaster.Instance.GetMBuffPowerupMaster(buffID);
            // An empty list is turned into null, so callers need only the null check.
            if ((null != buffPowerupMaster) && (0 < buffPowerupMaster.Count))
            {
                return buffPowerupMaster;
            }
            else
            {
                return null;
            }
        }
    }

}

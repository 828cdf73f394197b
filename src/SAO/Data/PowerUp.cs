/*
 * Holds one bonus per PowerUpList member, indexed by the member's number, and sums them into the
 * combined stats.
 */
using System;

namespace SAO.Data
{
    /// <summary>
    /// Stat bonuses, one value for each PowerUpList member.
    /// </summary>
    public class PowerUp
    {
        /// <summary>
        /// One slot per member, so any other index throws.
        /// </summary>
        private int[] values = new int[Enum.GetValues(typeof(PowerUpList)).Length];

        public int this[int index]
        {
            get { return values[index]; }
            set { values[index] = value; }
        }

        /// <summary>
        /// Attack adds two members: bAtk 10 and sAtk 5 give 15.
        /// </summary>
        public int GetAttack { get { return this[(int)PowerUpList.bAtk] + this[(int)PowerUpList.sAtk]; } }
        public int GetDefence { get { return this[(int)PowerUpList.bDef]; } }
        public int GetMaxHp { get { return this[(int)PowerUpList.bMaxHP]; } }
        public int GetCritical { get { return this[(int)PowerUpList.bCritical]; } }
    }
}

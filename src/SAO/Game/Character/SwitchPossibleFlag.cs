/*
 * Bit flags: CUTIN is 1, SWITCH is 2, and both together give 3.
 */
using System;

namespace SAO.Game.Character
{
	[System.Flags]
	public enum SwitchPossibleFlag
	{
		NONE = 0,
		CUTIN = 1 << 0,
		SWITCH = 1 << 1
	}
}

/*
 * Terrain flags where GroundAndWater is Ground (2) OR Water (4), which equals 6.
 */
using System;

namespace MibeMex.MiraVia
{
    [Serializable]
    public enum RuleGroundCapability
    {
        Ground = 0b0010,
        Water = 0b0100,
        GroundAndWater = Ground | Water
    }
}

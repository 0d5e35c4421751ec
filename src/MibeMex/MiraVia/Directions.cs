/*
 * Internal direction flags with north and south in the low bits, east 16, west 32, diagonals as
 * sums, and COUNT equal to 8.
 */
using MibeMex.Tools;
using UnityEngine;

namespace MibeMex.MiraVia
{
    internal enum Directions
    {
        NONE = 0,
        NORTH = 1,
        SOUTH = 2,
        EAST = 16,
        WEST = 32,
        NORTH_EAST = 17,
        NORTH_WEST = 33,
        SOUTH_EAST = 18,
        SOUTH_WEST = 34,
        COUNT = NONE + 8
    }
}

/*
 * Contract for items that carry a float Priority and compare themselves with another such item.
 */
using UnityEngine;

namespace MibeMex.Tools
{
    public interface IPrioritizable
    {
        float Priority { get; }

        bool Compare(IPrioritizable toCompare);
    }
}

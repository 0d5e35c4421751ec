/*
 * Contract for a graph node that has an id, a position, a weight, rules and indexed neighbour
 * connections, checks itself against rules and links further nodes.
 */
using UnityEngine;

namespace MibeMex.Tools
{
    public interface IConnection
    {
        IRules Rules { get; set; }
        int Id { get; }
        Vector3 Position { get; }
        IConnection this[int index] { get; }
        int Count { get; }
        float Weight { get; set; }


        bool CheckRules(IRules rules);
        void AddConnection(IConnection newCo);
    }
}

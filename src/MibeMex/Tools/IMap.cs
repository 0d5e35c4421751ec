/*
 * Map contract that looks up connections by id, reports cell and level counts, and assigns a
 * connection list to a level, 0 by default.
 */
using System.Collections.Generic;

namespace MibeMex.Tools
{
    public interface IMap<T>
    {
        IConnection this[int id] { get; }

        int CountCell { get; }
        int LevelCount { get; }

        void SetAbstractLevel(List<IConnection> list, int level = 0);
    }
}

/*
 * Declares enums for path status and movement state, and a pathfinder contract. A caller loads a
 * BaseMap, starts a move to a destination with a move flag defaulting to true, and can then pause,
 * resume or cancel. It reads readiness, speed, the destination, the effective destination and the
 * remaining distance.
 */
using UnityEngine;

namespace MibeMex.Tools
{
    public enum PathStatus { NONE, COMPLETE, PARTIAL, INVALID }
    public enum PathState { CANCEL, STANDBY, PAUSED, MOVING, FINISHED }

    public interface IPathfinder
    {
        IRules Rule { get; set; }

        //can be calculated soon
        bool Ready { get; }

        //access to the path status
        PathStatus Status { get; }
        PathState State { get; }

        //Position
        float Speed { get; set; }

        Vector3 Destination { get; }
        Vector3 EffectiveDestination { get; }

        //Methode
        void LoadLevel(BaseMap map);
        void InitiateMove(Vector3 destination, bool move = true);
        void Pause();
        void Resume();
        void Cancel();

        float GetDistanceRemaining();
    }
}

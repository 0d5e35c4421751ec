/*
 * Abstract data that pairs a Data<T> payload with an EventTime, with serializable sound and
 * particle variants.
 */
using UnityEngine;

public abstract class DataEvent<T> : Data<T>
{
    public EventTime time;
}

[System.Serializable]
public class DataEvent_Sound : DataEvent<AudioClip>
{}

[System.Serializable]
public class DataEvent_Particle : DataEvent<ParticleSystem>
{ }

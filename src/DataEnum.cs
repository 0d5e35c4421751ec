/*
 * Serializable data classes pair an item inherited from Data<T> with a trigger string, specialised
 * for GameObjects and AudioSources and extended with a force-enable flag, a second object and
 * delays. GameActions.PlayAnimations reads the item, trigger and forceEnabled fields of
 * DataEnum_Animation.
 */
using System;
using UnityEngine;

public enum EventTime
{
    None,
}

[Serializable]
public class DataEnum<T> : Data<T>
{
    /// <summary>
    /// PlayAnimations treats "enable" and "disable" (any case) as activity toggles; any other value
    /// is sent as an Animator trigger name.
    /// </summary>
    public string trigger;

    public DataEnum() : base() { }
}

[Serializable]
public class DataEnum_Object : DataEnum<GameObject>
{
    public DataEnum_Object() : base() { }
}

[Serializable]
public class DataEnum_Source : DataEnum<AudioSource>
{
    public DataEnum_Source() : base() { }
}

[Serializable]
public class DataEnum_Animation : DataEnum_Object
{
    /// <summary>
    /// When true, PlayAnimations activates the object before firing a trigger; this has no effect
    /// on the enable and disable triggers.
    /// </summary>
    public bool forceEnabled = true;

    public DataEnum_Animation() : base() { }
}

[Serializable]
public class DataEnum_Animation_Object : DataEnum_Animation
{
    public DataEnum_Object type;

    public DataEnum_Animation_Object() : base() { }
}

[Serializable]
public class DataEnum_Source_Volume : DataEnum_Source
{
    public float delay;

    public DataEnum_Source_Volume() : base() { }
}

[Serializable]
public class DataEnum_Animation_Delayed : DataEnum_Animation
{
    public float delay;

    public DataEnum_Animation_Delayed() : base() { }
}
[Serializable]
public class DataEnum_Animation_RandomDelayed : DataEnum_Animation_Delayed
{
    public float maxDelay;

    public DataEnum_Animation_RandomDelayed() : base() { }
}

/*
 * Static helpers for gameplay: firing animation triggers, playing audio clips, waiting on a
 * coroutine timer before a callback, depth-first component searches through a transform hierarchy,
 * linear array searches, and turning the offset between two points into compass flags. All public
 * animation overloads funnel into the private GameObject overload. The class holds no state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Values combine as bit flags (NORTH 1, SOUTH 2, WEST 16, EAST 32), so each diagonal is an OR,
/// e.g. NORTH_WEST = 16 | 1 = 17; GetOrientation depends on this.
/// </summary>
public enum Orientation { NONE, NORTH, SOUTH, WEST = 16, EAST = 32, NORTH_WEST = 17, NORTH_EAST = 33, SOUTH_WEST = 18, SOUTH_EAST = 34 }
public abstract class GameActions
{
    /// <summary>
    /// Timer passes its own params array straight into this callback.
    /// </summary>
    public delegate void Action_Data(params object[] obj);

    #region PLAY ACTIONS

    public static void PlayAnimations(DataEnum_Animation[] toPlay)
    {
        // A null array is ignored, and the single-item overload skips null elements.
        if (toPlay == null) return;

        for (int i = 0; i < toPlay.Length; i++)
        {
            PlayAnimations(toPlay[i]);
        }
    }
    public static void PlayAnimations(DataEnum_Animation toPlay)
    {
        if (toPlay != null)
            PlayAnimations(toPlay.item, toPlay.trigger, toPlay.forceEnabled);
    }
    /// <summary>
    /// This overload and the next always force the object active before firing the trigger.
    /// </summary>
    public static void PlayAnimations(Animator a, string trigger)
    {
        PlayAnimations(a.gameObject, trigger, true);
    }

    public static void PlayAnimations(GameObject gm, string trigger)
    {
        PlayAnimations(gm, trigger, true);
    }

    private static void PlayAnimations(GameObject gm, string trigger, bool forceEnabled)
    {
        // Unity's implicit bool also treats a destroyed GameObject as false.
        if (!gm) return;
        Animator anim = gm.GetComponent<Animator>();
        // Triggers are compared lower-cased, so "Disable" also deactivates; these two words never
        // reach the Animator.
        if (trigger.ToLower() == "disable")
        {
            gm.SetActive(false);
        }
        else if (trigger.ToLower() == "enable")
        {
            gm.SetActive(true);
        }
        else
        {
            if (forceEnabled)
                gm.SetActive(true);
            // An inactive parent keeps the object inactive in the hierarchy even after
            // SetActive(true), and then no trigger is sent.
            if (anim && gm.activeInHierarchy)
            {
                anim.SetTrigger(trigger);
            }
        }
    }

    /// <summary>
    /// With random set, one clip replaces the source's clip; otherwise every clip is layered with
    /// PlayOneShot.
    /// </summary>
    public static void PlaySound(AudioSource s, AudioClip[] clip, bool random)
    {
        if (clip == null)
            return;

        if (random)
        {
            if (clip.Length > 0)
            {
                // Integer Random.Range excludes its upper bound, so a Length of 3 picks index 0, 1
                // or 2.
                PlaySound(s, clip[UnityEngine.Random.Range(0, clip.Length)]);
            }
        }
        else
        {
            // PlayOneShot layers every clip on the one source, so each one is heard.
            for (int i = 0; i < clip.Length; i++)
            {
                if (s != null && clip[i] != null)
                    s.PlayOneShot(clip[i]);
            }
        }
    }
    public static void PlaySound(AudioSource s, AudioClip[] clip)
    {
        PlaySound(s, clip, false);
    }
    public static void PlaySound(AudioSource s, AudioClip clip)
    {
        if (s == null || clip == null)
            return;
        // Assigning clip and calling Play stops whatever the source was playing, unlike the
        // PlayOneShot path.
        s.clip = clip;
        s.Play();
    }

    #endregion

    /// <summary>
    /// Time.time is scaled time, so a timeScale of 0 stalls the wait. The loop checks once per
    /// frame, and a time of 0 or less runs the callback on the first step without yielding.
    /// </summary>
    public static IEnumerator Timer(float time, Action_Data endCB = null, params object[] datas)
    {
        float start = Time.time;
        while (Time.time - start < time)
        {
            yield return null;
        }
        if (endCB != null)
            endCB(datas);
    }
    public static IEnumerator Timer(float time, Action endCB = null)
    {
        float start = Time.time;
        while (Time.time - start < time)
        {
            yield return null;
        }
        if (endCB != null)
            endCB();
    }

    /// <summary>
    /// Searches depth-first in pre-order, children in index order, and returns the first object
    /// named name that has a T; otherwise default(T).
    /// </summary>
    public static T GetComponentHierarchy<T>(Transform from, string name)
    {
        T result;
        if (from.name == name)
        {
            result = from.GetComponent<T>();
            if (result != null)
                return result;
        }
        for (int i = 0; i < from.childCount; i++)
        {
            if (from.GetChild(i) != null)
            {
                result = GetComponentHierarchy<T>(from.GetChild(i), name);
                if (result != null)
                    return result;
            }
        }
        return default(T);
    }
    /// <summary>
    /// Same depth-first order, matching on the component alone.
    /// </summary>
    public static T GetComponentHierarchy<T>(Transform from)
    {
        T result;
        result = from.GetComponent<T>();
        if (result != null)
            return result;

        for (int i = 0; i < from.childCount; i++)
        {
            if (from.GetChild(i) != null)
            {
                result = GetComponentHierarchy<T>(from.GetChild(i));
                if (result != null)
                    return result;
            }
        }
        return default(T);
    }

    /// <summary>
    /// The result holds components of from first, then each child's subtree in turn, depth-first.
    /// </summary>
    public static T[] GetComponentsHierarchy<T>(Transform from)
    {
        List<T> list = new List<T>();
        T[] components;
        components = from.GetComponents<T>();

        if (components != null)
            list.AddRange(components);

        for (int i = 0; i < from.childCount; i++)
        {
            if (from.GetChild(i) != null)
            {
                components = GetComponentsHierarchy<T>(from.GetChild(i));
                list.AddRange(components);
            }
        }
        return list.ToArray();
    }

    #region ARRAYS
    /// <summary>
    /// Uses Equals on each element, so every element must be non-null; returns -1 when none
    /// matches.
    /// </summary>
    public static int IndexOf<T>(T[] array, T elem)
    {
        for (int i = 0; i < array.Length; i++)
        {
            if (array[i].Equals(elem))
                return i;
        }
        return -1;
    }
    public static bool Contains<T>(T[] array, T elem)
    {
        for (int i = 0; i < array.Length; i++)
        {
            if (array[i].Equals(elem))
                return true;
        }
        return false;
    }
    /// <summary>
    /// Returns default(T) when nothing matches, which cannot be told apart from a matching default
    /// element.
    /// </summary>
    public static T Find<T>(T[] array, Predicate<T> match)
    {
        for (int i = 0; i < array.Length; i++)
        {
            if (match(array[i]))
                return array[i];
        }
        return default(T);
    }
    #endregion

    /// <summary>
    /// Y is ignored and a zero axis difference adds no flag, so equal points give NONE. Negative z
    /// maps to NORTH: from (0,0,0) to (-1,0,-2) gives WEST | NORTH = 17, NORTH_WEST.
    /// </summary>
    public static Orientation GetOrientation(Vector3 from, Vector3 to)
    {
        Vector3 diff = to - from;
        Orientation result = Orientation.NONE;

        if (diff.x < 0)
        {
            result |= Orientation.WEST;
        }
        else if (diff.x > 0)
        {
            result |= Orientation.EAST;
        }

        if (diff.z < 0)
        {
            result |= Orientation.NORTH;
        }
        else if (diff.z > 0)
        {
            result |= Orientation.SOUTH;
        }

        return result;
    }
}

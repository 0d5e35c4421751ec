/*
 * Runs each GameActions helper once against one shared scene and prints the state each call
 * leaves, so later lines also show the effects of earlier calls. The scene is root, its child door
 * and door's child lamp. Show condenses an object into one line, and Step runs a Timer enumerator
 * to its end.
 */
using System;
using System.Collections;
using System.Threading;
using UnityEngine;

// Does the engine's part: builds a small scene on the stand-in, steps coroutines once a frame and
// calls each GameActions job, printing what came back.
public static class Program
{
    /// <summary>
    /// Drives a coroutine to its end on the calling thread and ignores whatever it yields. The 16
    /// ms pause acts as one frame, about 62 a second, so a Timer finishes only after real time has
    /// passed.
    /// </summary>
    private static void Step(IEnumerator coroutine)
    {
        while (coroutine.MoveNext())
        {
            Thread.Sleep(16);
        }
    }

    private static string Show(GameObject gm)
    {
        Animator anim = gm.GetComponent<Animator>();
        // The ternary uses the Object bool conversion, so an object without an Animator prints
        // empty brackets instead of throwing.
        return gm.name + " active=" + gm.activeInHierarchy + " triggers=[" + (anim ? string.Join(",", anim.triggers) : "") + "]";
    }

    public static void Main()
    {
        GameObject root = new GameObject("root");
        Animator rootAnimator = root.AddComponent<Animator>();
        GameObject door = new GameObject("door");
        door.transform.SetParent(root.transform);
        door.AddComponent<Animator>();
        // Door starts inactive, so lamp also reports active=false. activeInHierarchy walks up the
        // parents, although lamp's own flag stays true.
        door.SetActive(false);
        GameObject lamp = new GameObject("lamp");
        lamp.transform.SetParent(door.transform);
        lamp.AddComponent<Animator>();
        AudioSource speaker = lamp.AddComponent<AudioSource>();

        // The tests expect forceEnabled on the inactive door to switch it on and fire its Open
        // trigger.
        GameActions.PlayAnimations(new[]
        {
            new DataEnum_Animation { item = door, trigger = "Open", forceEnabled = true },
            new DataEnum_Animation { item = lamp, trigger = "Disable" },
        });
        Console.WriteLine("PlayAnimations(array): " + Show(door) + "; " + Show(lamp));
        GameActions.PlayAnimations(rootAnimator, "Wave");
        GameActions.PlayAnimations(lamp, "enable");
        Console.WriteLine("PlayAnimations(Animator, GameObject): " + Show(root) + "; " + Show(lamp));

        AudioClip[] clips = { new AudioClip { name = "step" }, new AudioClip { name = "bell" }, new AudioClip { name = "roar" } };
        GameActions.PlaySound(speaker, clips[1]);
        // Reading speaker.clip.name throws if the single-clip call left clip null.
        Console.WriteLine("PlaySound(one): " + speaker.clip.name + " playing=" + speaker.isPlaying);
        GameActions.PlaySound(speaker, clips);
        Console.WriteLine("PlaySound(all): one-shots=[" + string.Join(",", speaker.oneShots.ConvertAll(c => c.name)) + "]");
        GameActions.PlaySound(speaker, clips, true);
        Console.WriteLine("PlaySound(random): " + speaker.clip.name + " playing=" + speaker.isPlaying);

        // The trailing "gate" and 2 reach the callback as its data array. Step blocks for about
        // 0.1 s until the callback runs.
        Step(GameActions.Timer(0.1f, data => Console.WriteLine("Timer(data): called with " + string.Join(",", data)), "gate", 2));
        Step(GameActions.Timer(0.1f, () => Console.WriteLine("Timer(action): called")));

        // Both lookups read .name directly, so a null result throws here. The named lookup has to
        // reach lamp through the inactive door.
        Console.WriteLine("GetComponentHierarchy(root, \"lamp\"): " + GameActions.GetComponentHierarchy<AudioSource>(root.transform, "lamp").name);
        Console.WriteLine("GetComponentHierarchy(root): " + GameActions.GetComponentHierarchy<AudioSource>(root.transform).name);
        Console.WriteLine("GetComponentsHierarchy(root): " + string.Join(",", Array.ConvertAll(GameActions.GetComponentsHierarchy<Animator>(root.transform), a => a.name)));

        string[] animals = { "lion", "zebra", "hippo" };
        Console.WriteLine("IndexOf: zebra=" + GameActions.IndexOf(animals, "zebra") + " crocodile=" + GameActions.IndexOf(animals, "crocodile"));
        Console.WriteLine("Contains: hippo=" + GameActions.Contains(animals, "hippo") + " crocodile=" + GameActions.Contains(animals, "crocodile"));
        // Find gives null on a miss, and the ?? makes the line print the word null.
        Console.WriteLine("Find: h*=" + GameActions.Find(animals, a => a.StartsWith("h")) + " c*=" + (GameActions.Find(animals, a => a.StartsWith("c")) ?? "null"));

        Vector3 origin = new Vector3(0, 0, 0);
        Console.WriteLine("GetOrientation: (-1,0,-2)=" + GameActions.GetOrientation(origin, new Vector3(-1, 0, -2))
            + " (2,5,1)=" + GameActions.GetOrientation(origin, new Vector3(2, 5, 1))
            + " (0,0,0)=" + GameActions.GetOrientation(origin, origin));

        // A null source and a null array are expected to do nothing and not throw. The Show calls
        // then print only the triggers left by earlier calls.
        GameActions.PlaySound(null, clips[0]);
        GameActions.PlayAnimations((DataEnum_Animation[])null);
        Console.WriteLine("PlaySound(null source), PlayAnimations(null): nothing played, " + Show(root) + "; " + Show(door));
    }
}

/*
 * xUnit tests call GameActions against the UnityEngine classes in stubs and read the results back
 * through the Animator trigger list, the AudioSource one-shot list and activeInHierarchy. Each
 * test builds its own objects, so only the static clock and the random generator are shared
 * between tests.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class GameActionsTests
{
    /// <summary>
    /// SetParent appends to the parent's child list, so creation order sets the order in which
    /// searches meet siblings.
    /// </summary>
    private static GameObject Child(string name, Transform parent)
    {
        GameObject gm = new GameObject(name);
        gm.transform.SetParent(parent);
        return gm;
    }

    private static DataEnum_Animation Anim(GameObject gm, string trigger, bool forceEnabled)
    {
        return new DataEnum_Animation { item = gm, trigger = trigger, forceEnabled = forceEnabled };
    }

    [Fact]
    public void PlayAnimations_FiresTriggerAndForcesObjectActive()
    {
        GameObject gm = new GameObject("door");
        Animator animator = gm.AddComponent<Animator>();
        gm.SetActive(false);

        GameActions.PlayAnimations(new[] { Anim(gm, "Open", true) });

        Assert.True(gm.activeInHierarchy);
        Assert.Equal(new[] { "Open" }, animator.triggers);
    }

    [Fact]
    public void PlayAnimations_Rules()
    {
        GameObject shown = new GameObject("shown");
        Animator shownAnimator = shown.AddComponent<Animator>();
        GameObject hidden = new GameObject("hidden");
        Animator hiddenAnimator = hidden.AddComponent<Animator>();
        hidden.SetActive(false);
        GameObject parent = new GameObject("parent");
        parent.SetActive(false);
        GameObject nested = Child("nested", parent.transform);
        Animator nestedAnimator = nested.AddComponent<Animator>();

        // An all-caps DISABLE is expected to turn shown off without a trigger, and the null entry
        // must be skipped. Hidden, which is off and not forced, gets nothing. Nested also gets
        // nothing although it is forced: its own flag is true and only its parent is off.
        GameActions.PlayAnimations(new[] { Anim(shown, "DISABLE", true), null, Anim(hidden, "Wave", false), Anim(nested, "Wave", true) });
        Assert.False(shown.activeInHierarchy);
        Assert.False(hidden.activeInHierarchy);
        // Enable through the Animator overload turns shown back on. The empty trigger lists show
        // that neither word reaches SetTrigger.
        GameActions.PlayAnimations(shownAnimator, "Enable");
        Assert.True(shown.activeInHierarchy);
        Assert.Empty(shownAnimator.triggers);
        Assert.Empty(hiddenAnimator.triggers);
        Assert.Empty(nestedAnimator.triggers);

        // There is no assertion here: the test fails only if a null array throws.
        GameActions.PlayAnimations((DataEnum_Animation[])null);
    }

    [Fact]
    public void PlaySound_InOrderPlaysEveryClip()
    {
        AudioSource source = new GameObject("speaker").AddComponent<AudioSource>();
        // The null clip in the middle should be skipped, leaving clips 0, 2 and 3 in order. The
        // null-source call adds nothing.
        AudioClip[] clips = { new AudioClip(), null, new AudioClip(), new AudioClip() };

        GameActions.PlaySound(source, clips);
        GameActions.PlaySound(null, clips);

        Assert.Equal(new[] { clips[0], clips[2], clips[3] }, source.oneShots);
    }

    [Fact]
    public void PlaySound_Rules()
    {
        AudioSource source = new GameObject("speaker").AddComponent<AudioSource>();
        AudioClip[] clips = { new AudioClip(), new AudioClip() };

        GameActions.PlaySound(source, new AudioClip[0], true);
        GameActions.PlaySound(null, clips, true);
        Assert.Null(source.clip);
        Assert.False(source.isPlaying);

        GameActions.PlaySound(source, clips, true);
        // The pick is random, so the test checks only that the clip is one of the array, not which
        // one.
        Assert.Contains(source.clip, clips);
        Assert.True(source.isPlaying);
    }

    [Fact]
    public void Timer_CallsBackAfterTimeWithData()
    {
        object[] received = null;
        IEnumerator withData = GameActions.Timer(0.05f, data => received = data, "box", 3);
        // The first step only starts the wait. The empty loop then spins until 0.05 s passes on
        // the stopwatch clock.
        Assert.True(withData.MoveNext());
        Assert.Null(received);
        while (withData.MoveNext()) { }
        Assert.Equal(new object[] { "box", 3 }, received);

        int calls = 0;
        IEnumerator later = GameActions.Timer(0.05f, () => calls++);
        Assert.True(later.MoveNext());
        Assert.Equal(0, calls);
        while (later.MoveNext()) { }
        Assert.Equal(1, calls);
        // With zero time, the first MoveNext already ends the timer and runs the callback, which
        // brings calls to 2.
        Assert.False(GameActions.Timer(0f, () => calls++).MoveNext());
        Assert.Equal(2, calls);
    }

    [Fact]
    public void GetComponentHierarchy_SearchesDepthFirst()
    {
        GameObject root = new GameObject("root");
        Animator rootAnimator = root.AddComponent<Animator>();
        GameObject first = Child("target", root.transform);
        first.SetActive(false);
        Animator deep = Child("target", first.transform).AddComponent<Animator>();
        // The tree is root (Animator) with an inactive target that has no Animator and holds deep
        // below it, followed by a sibling target holding second.
        Animator second = Child("target", root.transform).AddComponent<Animator>();

        // deep wins over second because the search goes down through the inactive first target
        // before it reaches first's sibling.
        Assert.Same(deep, GameActions.GetComponentHierarchy<Animator>(root.transform, "target"));
        // Every GameObject has a Transform, so first itself matches.
        Assert.Same(first.transform, GameActions.GetComponentHierarchy<Transform>(root.transform, "target"));
        Assert.Same(rootAnimator, GameActions.GetComponentHierarchy<Animator>(root.transform));
        Assert.Same(deep, GameActions.GetComponentHierarchy<Animator>(first.transform));
        Assert.Null(GameActions.GetComponentHierarchy<Animator>(root.transform, "missing"));
        Assert.Null(GameActions.GetComponentHierarchy<AudioSource>(root.transform));
        // The expected order is depth-first pre-order: root, then first's subtree, then second.
        Assert.Equal(new[] { rootAnimator, deep, second }, GameActions.GetComponentsHierarchy<Animator>(root.transform));
    }

    [Fact]
    public void ArrayLookups_HitAndMiss()
    {
        string[] names = { "lion", "zebra", "hippo" };

        Assert.Equal(1, GameActions.IndexOf(names, "zebra"));
        Assert.Equal(-1, GameActions.IndexOf(names, "crocodile"));
        Assert.True(GameActions.Contains(names, "hippo"));
        Assert.False(GameActions.Contains(names, "crocodile"));
        Assert.Equal("hippo", GameActions.Find(names, n => n.StartsWith("h")));
        Assert.Null(GameActions.Find(names, n => n.StartsWith("c")));
    }

    [Theory]
    [InlineData(-1f, 0f, -2f, Orientation.NORTH_WEST)]
    [InlineData(2f, 5f, 1f, Orientation.SOUTH_EAST)]
    [InlineData(0f, 0f, 0f, Orientation.NONE)]
    public void GetOrientation_FromXAndZ(float x, float y, float z, Orientation expected)
    {
        // Both points are shifted by (1,1,1), so only the offset matters. Negative x and z give
        // NORTH_WEST, positive x and z give SOUTH_EAST even with y at 5, and a zero offset gives
        // NONE.
        Vector3 from = new Vector3(1f, 1f, 1f);

        Assert.Equal(expected, GameActions.GetOrientation(from, new Vector3(1f + x, 1f + y, 1f + z)));
    }
}

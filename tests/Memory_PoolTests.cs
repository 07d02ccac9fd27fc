/*
 * Builds a two-item pool over a prefab and checks its whole cycle: clones come out active, renamed
 * and parented, a third request gets null, a returned clone goes inactive and is handed out again,
 * and Clear deactivates what was out and frees room.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Memory_PoolTests
{
    /* as SpawnManager uses it: fixed capacity, named clones handed out active and taken back */
    [Fact]
    public void HandsOutNamedActiveItemsUpToItsLimitAndTakesThemBack()
    {
        Engine.Reset();
        GameObject original = new GameObject("Skull_archer_arrow_prefab");
        GameObject parent = new GameObject("SpawnCenter");
        Memory_Pool pool = new Memory_Pool();
        pool.Create(original, 2, parent.transform, "Skull_archer_arrow");

        GameObject a = pool.Newitem();
        GameObject b = pool.Newitem();
        Assert.True(a.activeSelf && b.activeSelf);
        Assert.Equal("Skull_archer_arrow", a.name);
        Assert.Same(parent.transform, a.transform.parent);
        Assert.Null(pool.Newitem());

        pool.RestItem(a);
        // The second return of the same clone is absorbed, and the next request still hands back
        // that clone.
        pool.RestItem(a);
        Assert.False(a.activeSelf);
        Assert.Same(a, pool.Newitem());

        pool.Clear();
        Assert.False(b.activeSelf);
        Assert.NotNull(pool.Newitem());
    }
}

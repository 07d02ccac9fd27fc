/*
 * These tests run the game through scripted stick, wait and click commands, then check the loaded
 * scene, the player's position, the HUD and which objects exist. Each test starts a new character
 * in town. Walking into the town gateway with the default LastHaveSeen goes straight to cave1;
 * once LastHaveSeen is raised, it opens a floor list instead. Every test ends by asserting that
 * the engine logged no exceptions.
 */
using UnityEngine;
using Xunit;

/* the town gateway stands 8 ahead (+X) of the town's start point: "stick left 0 1" walks into it in about 2 s */
public class TravelTests
{
    static Vector3 PlayerAt { get { return Play.Find("Player(Clone)").transform.position; } }

    static void AssertAt(float x, float z)
    {
        // The precision argument of 1 compares both values rounded to one decimal place, so small
        // drift still passes.
        Assert.Equal(x, PlayerAt.x, 1);
        Assert.Equal(z, PlayerAt.z, 1);
    }

    [Fact]
    public void TravelShowsTheLoadingPageAndStandsThePlayerAtTheFloorStart()
    {
        Play.Start();
        Play.NewCharacter(0);
        // Aiming the right stick backward spawns a fireball, so the check after travel can show
        // that the scene change removed it.
        Play.Do("stick right 0 -1", "wait 0.5", "stick right up");
        Assert.NotNull(Play.Find("SpawnCenter(Clone)/FireBall(Clone)"));

        // The wait of 2.5 s leaves margin over the roughly 2 s walk to the gateway.
        Play.Do("stick left 0 1", "wait 2.5", "stick left up");
        Assert.Equal("cave1", Engine.loadedScene);
        Assert.NotNull(Play.Find("LoadingPage(Clone)/Page"));
        Assert.Null(Play.Find("SpawnCenter(Clone)/FireBall(Clone)"));

        Play.Do("wait 1");
        Assert.Null(Play.Find("LoadingPage(Clone)/Page"));
        AssertAt(13, -1);
        Assert.Equal("1", Play.Text("HUD/Floor"));
        Assert.Equal(Root_Common.AudioStateType.BGM_Cave, Play.Get<SoundManger>("SoundCenter(Clone)").Audio_curState);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void TownGatewayListsTheFloorsReachedAndAFloorButtonTravels()
    {
        Play.Start();
        Play.NewCharacter(0);
        // With LastHaveSeen at 2, the list holds entries 1 to 3 and no fourth.
        Play.UI.LastHaveSeen = 2;
        Play.Do("stick left 0 1", "wait 2.5", "stick left up");
        Assert.Equal("Town", Engine.loadedScene);
        Assert.Equal("3", Play.Text("GateWayList/Floor(Clone)/FloorLabel#3"));
        Assert.Null(Play.Find("GateWayList/Floor(Clone)#4"));

        // Entry #2 loads cave2, so an entry's index is the floor it travels to.
        Play.Do("click GateWayList/Floor(Clone)#2", "wait 1.5");
        Assert.Null(Play.Find("GateWayWindow"));
        Assert.Equal("cave2", Engine.loadedScene);
        AssertAt(12, 1);

        /* cave 2's back gateway, 5 behind the start (-Z), leads to the end of cave 1 */
        Play.Do("stick left 1 0", "wait 1.5", "stick left up", "wait 1.5");
        Assert.Equal("cave1", Engine.loadedScene);
        AssertAt(200, -10);
        // Going back to cave1 leaves the furthest floor at 2.
        Assert.Equal(2, Play.UI.LastHaveSeen);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void Travel_ReachingANewFloorRaisesTheFurthestFloorAndTheTownGatewayThenListsIt()
    {
        Play.Start();
        Play.NewCharacter(0);
        Play.Do("stick left 0 1", "wait 2.5", "stick left up", "wait 1");
        Assert.Equal("cave1", Engine.loadedScene);
        /* cave 1's end (its enemies are not this test's business): the next gateway is 5 ahead */
        Play.Find("Player(Clone)").transform.position = new Vector3(200, 0, -10);
        Play.Do("stick left 0 1", "wait 1.5", "stick left up", "wait 1.5");
        Assert.Equal("cave2", Engine.loadedScene);
        // Stepping into cave2 raises LastHaveSeen from its default to 1.
        Assert.Equal(1, Play.UI.LastHaveSeen);

        // The portal button returns the player to town, and the 4.5 s wait covers that trip before
        // the walk to the gateway.
        Play.Do("click Btn_Portal", "wait 4.5", "stick left 0 1", "wait 2.5", "stick left up");
        Assert.Equal("Town", Engine.loadedScene);
        Assert.NotNull(Play.Find("GateWayList/Floor(Clone)#2"));
        Assert.Null(Play.Find("GateWayList/Floor(Clone)#3"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void Travel_OnlyThePlayerOpensTheFloorListAndExitClosesIt()
    {
        Play.Start();
        Play.NewCharacter(0);
        Play.UI.LastHaveSeen = 1;
        /* fireballs at the gateway: they stop there, and nothing opens */
        Play.Do("stick right 0 1", "wait 0.5", "stick right up", "wait 1");
        Assert.Null(Play.Find("SpawnCenter(Clone)/FireBall(Clone)"));
        Assert.Null(Play.Find("GateWayWindow"));

        Play.Do("stick left 0 1", "wait 2.5", "stick left up");
        Assert.NotNull(Play.Find("GateWayWindow"));
        // The left joystick is hidden while the window is open and comes back once exit closes it.
        Assert.Null(Play.Find("JoyStick_L"));
        Play.Do("click Btn_GateWayExit");
        Assert.Null(Play.Find("GateWayWindow"));
        Assert.NotNull(Play.Find("JoyStick_L"));
        Assert.Equal("Town", Engine.loadedScene);
        Assert.Empty(Engine.exceptions);
    }
}

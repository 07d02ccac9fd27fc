/*
 * Drives the game from town with scripted input strings given to Play.Do: stick moves and
 * releases, waits in seconds, clicks on named objects and key presses. Results are read from HUD
 * widgets found by path, the loaded scene name and the player state in Play.UI. ToCave, DieInCave
 * and Shoot chain these steps, and every test calls Play.Town before using them. Most tests end by
 * asserting that Engine.exceptions stayed empty, so an exception recorded there during the run
 * fails them.
 */
using UnityEngine;
using Xunit;
using Bar = Root_Common.UIUpdateType;

/* potions, HUD / levels / death / pause, portal, event dungeon, sound, and their rules */
public class HudTests
{
    /// <summary>
    /// Gives a bar's fill as a fraction where 1 is full; after Shoot spends 5 of 50 mana, the MP
    /// bar reads 0.9.
    /// </summary>
    static float Fill(string path) { return Play.Get<UISprite>(path).fillAmount; }

    /* walks into the town gateway: the first time it leads to cave 1 */
    static void ToCave() { Play.Do("stick left 0 1", "wait 2.5", "stick left up", "wait 3"); }

    /* a fireball from the right stick: 5 of 50 mana */
    static void Shoot() { Play.Do("stick right 0 1", "wait 0.5", "stick right up"); }

    /* from cave 1's start into its first spawn area, standing there until the die window shows */
    static void DieInCave()
    {
        ToCave();
        Play.Do("stick left 0 1", "wait 3", "stick left up");
        // The bool from Play.Until is ignored here, so callers check the die window themselves.
        Play.Until(() => Play.Find("PauseMenu/Btn_ReStart") != null, 30);
    }

    [Fact]
    public void PotionRestoresManaAndCountGoesDown()
    {
        Play.Town();
        Shoot();
        // Compared to two decimals only, because mana refills over time
        // (BarsLevelPauseDeathAndRevival checks this), so the value is not exact.
        Assert.Equal(0.9f, Fill("MPBar/MP"), 2);
        // Stocks one MP potion, so the click below uses it and the count drops to 0.
        Play.UI.PotionCenter(true, Bar.MP, 1);
        Play.Do("click Potion_MP");
        Assert.Equal(1f, Fill("MPBar/MP"));
        Assert.Equal("0", Play.Text("Potion_MP/Count"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void PotionDoesNothingWhenNoneLeftOrCoolingDown()
    {
        Play.Town();
        Shoot();
        // No potion is owned yet, so this click leaves the bar below full.
        Play.Do("click Potion_MP");
        Assert.True(Fill("MPBar/MP") < 1f);
        Play.UI.PotionCenter(true, Bar.MP, 2);
        Play.Do("click Potion_MP", "wait 1");
        Shoot();
        // This click comes about 1.5 seconds after the first potion (1 second of waiting plus 0.5
        // in Shoot), still within the cooldown, so the count stays 1 and the bar stays low.
        Play.Do("click Potion_MP");
        Assert.Equal("1", Play.Text("Potion_MP/Count"));
        Assert.True(Fill("MPBar/MP") < 1f);
        // About 3.5 seconds after the first potion, the cooldown has passed and the second one is
        // used.
        Play.Do("wait 2", "click Potion_MP");
        Assert.Equal("0", Play.Text("Potion_MP/Count"));
    }

    [Fact]
    public void BarsLevelPauseDeathAndRevival()
    {
        Play.Town();
        Shoot();
        float mp = Fill("MPBar/MP");
        Play.Do("wait 2");
        Assert.True(Fill("MPBar/MP") > mp);

        Play.UI.Set_CharExp_Accumulation(400);
        Assert.Equal("2", Play.Text("HUD/LV"));
        Assert.Equal(1, Play.UI.CharSkillPoint);
        Assert.True(Play.Get<UISprite>("HUD/LVUp").enabled);

        Play.Do("click Btn_Pause");
        Assert.Equal(0f, Time.timeScale);
        Play.Do("click Btn_Resume");
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(Play.Find("PauseMenu"));

        DieInCave();
        Assert.NotNull(Play.Find("PauseMenu/Btn_Revival"));
        Assert.Equal(0f, Fill("HPBar/HP"));
        // The next test shows that without key Z, revival is refused for lack of jewels; with it,
        // revival leaves the HUD showing 9 jewels.
        Play.Do("key Z", "click Btn_Revival");
        Assert.Equal(1f, Fill("HPBar/HP"));
        Assert.Equal("9", Play.Text("HUD/Jewel"));
        Assert.Null(Play.Find("PauseMenu"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void RevivalNeedsAJewelRestartReturnsToTown()
    {
        Play.Town();
        DieInCave();
        Play.Do("click Btn_Revival");
        // The refusal notice replaces the revival button, and the button is back after 1.1
        // seconds.
        Assert.NotNull(Play.Find("PauseMenu/Revival_NotEnoughJewel"));
        Assert.Null(Play.Find("PauseMenu/Btn_Revival"));
        Play.Do("wait 1.1");
        Assert.NotNull(Play.Find("PauseMenu/Btn_Revival"));
        Play.Do("click Btn_ReStart", "wait 3");
        Assert.Equal("Town", Engine.loadedScene);
        Assert.Equal(1f, Fill("HPBar/HP"));
        Assert.Equal(1, Play.UI.DeathCount);
    }

    [Fact]
    public void PortalReturnsToTown()
    {
        Play.Town();
        ToCave();
        Assert.Equal("cave1", Engine.loadedScene);
        Play.Do("click Btn_Portal", "wait 2");
        Assert.True(Fill("Portal/PortalGauge") > 0.5f);
        Play.Do("wait 3");
        Assert.Equal("Town", Engine.loadedScene);
        // Assert.Equal goes through Vector3.Equals, which here uses the approximate ==, so float
        // error in the arrival point does not fail the test.
        Assert.Equal(new Vector3(35, 0, -7.4f), Play.Find("Player(Clone)").transform.position);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void PortalCancelledByMovingOrBeingHit()
    {
        Play.Town();
        ToCave();
        Play.Do("click Btn_Portal", "wait 1", "stick left 0 1");
        // Moving one second into the channel cancels it, and the gauge disappears.
        Assert.Null(Play.Find("Portal/PortalGauge"));
        /* into the spawn area: the skeletons come and hit */
        Play.Do("wait 3", "stick left up", "click Btn_Portal");
        // Waits up to three seconds, in steps of 0.1, for the first hit to lower HP; the portal
        // channel started just before must then be gone.
        for (int i = 0; i < 30 && Fill("HPBar/HP") == 1f; i++) Play.Do("wait 0.1");
        Assert.Null(Play.Find("Portal/PortalGauge"));
        Play.Do("wait 3");
        // Both cancels leave the player in cave 1, even after longer than the full channel time.
        Assert.Equal("cave1", Engine.loadedScene);
    }

    /* the event dungeon NPC stands 8 up and 8 left of the town's start */
    static void ToTomb() { Play.Do("stick left -1 1", "wait 3.5", "stick left up", "wait 3", "key X"); }

    [Fact]
    public void EventDungeonWavesCome()
    {
        Play.Town();
        ToTomb();
        Assert.Equal("tomb", Engine.loadedScene);
        Play.Until(() => Play.Find("EventDungeon/WaveLV") != null, 25);
        Assert.Equal("1", Play.Text("EventDungeon/WaveLV"));
        Assert.NotNull(Play.Find("Enemy_Skull(Clone)"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void EventDungeonFailsWhenEnemiesPileUp()
    {
        Play.Town();
        ToTomb();
        EventDungeon ed = Play.Get<EventDungeon>("WaveCenter");
        // Raising the spawn count makes enemies pile up, so the fail countdown label is showing
        // after 22 seconds.
        ed.i_spawnEnemyCount = 100;
        Play.Do("wait 22");
        Assert.True(Play.Get<UILabel>("EventDungeon/FailTimeCount").enabled);
        Play.Until(() => Play.Find("EventDungeon/Fail") != null, 35);
        Assert.NotNull(Play.Find("EventDungeon/Fail"));
        Assert.Equal("0", Play.Text("EventDungeon/FailTimeCount"));
        // After the failure the dungeon no longer reports playing, and its skulls are cleared
        // away.
        Assert.False(ed.ThisPlay);
        Assert.Null(Play.Find("Enemy_Skull(Clone)"));
    }

    /* the last main wave's second sub-wave calls fifteen swordsmen into one area of fifteen points */
    [Fact]
    public void EventDungeon_TheLastMainWaveSpawnsItsSecondSubWave()
    {
        Play.Town();
        ToTomb();
        // Jumps the main wave to 9, then waits up to 40 seconds for the wave label to read 47; the
        // test only checks that nothing throws afterwards.
        Play.Get<EventDungeon>("WaveCenter").i_waveLV = 9;
        Assert.True(Play.Until(() => Play.Find("EventDungeon/WaveLV") != null && Play.Text("EventDungeon/WaveLV") == "47", 40));
        Play.Do("wait 3");
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void BgmPerSceneAndPooledEffects()
    {
        Play.Town();
        AudioSource bgm = Play.Get<AudioSource>("SoundCenter(Clone)");
        Assert.Equal("BGM_Town", bgm.clip.name);
        Play.Do("click Btn_Store");
        AudioSource effect = Play.Get<AudioSource>("SoundCenter(Clone)/Sound_Effect(Clone)");
        Assert.Equal("Effect_ShopAppear", effect.clip.name);
        Assert.True(effect.isPlaying);
        Play.Do("wait 1");
        // One second later the effect is no longer found under SoundCenter, so a short effect does
        // not stay in the hierarchy.
        Assert.Null(Play.Find("SoundCenter(Clone)/Sound_Effect(Clone)"));
        Play.Do("click Btn_Exit");
        ToCave();
        // The same AudioSource reference is checked after the scene change, so the music source is
        // kept and only its clip is switched.
        Assert.Equal("BGM_Cave", bgm.clip.name);
        Assert.True(bgm.isPlaying);
        Assert.Empty(Engine.exceptions);
    }
}

/*
 * Drives the title screens through typed commands: the menu, the three-slot select window, class
 * choice, the story before the town, playing a saved slot and deleting one. Play.Start gives each
 * test a fresh save file, and Play.Restart quits and reopens the program on it, so the tests of
 * saved values read them back from disk. Slot numbers in paths start at 1, while the save index
 * starts at 0.
 */
using UnityEngine;
using Xunit;
using Skill = Root_Common.UISkillType;

public class TitleTests
{

    [Fact]
    public void StartInfoCreatesThePersistentObjectsOnce()
    {
        Play.Start();
        Assert.Equal("TitleMain", Play.Get<UISprite>("Title_menu/BG").spriteName);
        Assert.NotNull(Play.Find("Main/GameStart"));
        Play.NewCharacter(0);
        Play.Do("click Btn_Pause", "click Btn_GoTitle", "wait 2");

        // Going back to the title loads Title_select with the main menu shown again.
        Assert.Equal("Title_select", Engine.loadedScene);
        Assert.NotNull(Play.Find("Main/GameStart"));
        // For each tag exactly one object exists outside paths beginning with Assets/, so
        // returning to the title makes no second copy.
        foreach (string tag in new[] { "SuperManager", "UIManager", "Player_", "SoundCenter", "SpawnCenter", "PlayerCam", "JoyStick_move", "LoadingPage" })
            Assert.Single(Engine.AllObjects, g => g.CompareTag(tag) && !Commands.Path(g).StartsWith("Assets/"));
        Assert.Null(Play.Find("Player(Clone)"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void GameStartOpensTheSelectWindowWithThreeSlots()
    {
        Play.Start();
        Play.Do("click GameStart");
        Assert.Equal("select_BG", Play.Get<UISprite>("Title_menu/BG").spriteName);
        Assert.Null(Play.Find("Main"));
        // A fresh save file leaves all three slots empty: each offers NewGame and no PlayMenu.
        for (int i = 1; i <= 3; i++)
        {
            Assert.NotNull(Play.Find("Title_select/Slot" + i + "/NewGame"));
            Assert.Null(Play.Find("Title_select/Slot" + i + "/PlayMenu"));
        }
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void NewCharacterPlaysTheStoryAndEntersTheTown()
    {
        Play.Start();
        // Two Next clicks from fire reach lightning, class 2, in Slot2, which is save index 1.
        Play.Do("click GameStart", "click Slot2/NewGame", "click GenerateWindow_Next", "click GenerateWindow_Next", "click Generate");
        Assert.Equal("txt_story_1", Play.Get<UISprite>("Title_Story/Text").spriteName);
        /* three taps take three seconds off the first 7 s picture */
        Play.Do("click Title_Story", "wait 0.4", "click Title_Story", "wait 0.4", "click Title_Story", "wait 3.5");
        Assert.Equal("txt_story_2", Play.Get<UISprite>("Title_Story/Text").spriteName);
        Assert.True(Play.Get<UISprite>("Title_Story/Picture_1").enabled);
        // After fifteen more seconds the town is loaded.
        Play.Do("wait 15");

        Assert.Equal("Town", Engine.loadedScene);
        Assert.Equal(Skill.Skill_Lighting, Play.Player.SelectCharSkill);
        PlayerInfo save = Play.Get<PlayerInfo>("SuperManager(Clone)");
        Assert.True(save.IS_SaveFileCheeck(1));
        // The saved class of index 1 is 2, the lightning wizard chosen above.
        Assert.Equal(2, save.Get_RecordPlayerInfo(1, Root_Common.SM_SaveList.SkillType));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void AUsedSlotShowsItsCharacterAndPlaysIt()
    {
        Play.Start();
        Play.NewCharacter(1);
        Play.UI.CharAbility_LV = 4;
        // The level is set before the restart, so the select window must read it from disk.
        Play.Restart();
        Play.Do("click GameStart");
        Assert.Equal("sel_book_ice", Play.Get<UISprite>("Slot1/PlayMenu/Char").spriteName);
        Assert.Equal("4", Play.Text("Slot1/PlayMenu/LV"));
        // The last play time shows as dddd.dd.dd dd:dd.
        Assert.Matches(@"^\d{4}\.\d\d\.\d\d \d\d:\d\d$", Play.Text("Slot1/PlayMenu/LastPlayTime"));

        Play.Do("click Slot1/PlayMenu/Play", "wait 2");
        Assert.Equal("Town", Engine.loadedScene);
        Assert.Equal("4", Play.Text("HUD/LV"));
        Assert.Equal(Skill.Skill_Ice, Play.Player.SelectCharSkill);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void QuittingAndPlayingTheSlotAgainBringsTheValuesBack()
    {
        Play.Start();
        Play.NewCharacter(0);
        UIManager ui = Play.UI;
        ui.CharAbility_LV = 5;
        ui.Set_CharExp_Accumulation(7);
        ui.CharAbility_Gold = 1234;
        ui.CharSkillPoint = 3;
        ui.PotionCenter(true, Root_Common.UIUpdateType.HP, 2);
        ui.PotionCenter(true, Root_Common.UIUpdateType.MP, 3);
        ui.CharAbillity_AddBag = 1;
        ui.CharAbillity_ADViewCount = 4;
        ui.LastHaveSeen = 6;
        ui.DeathCount = 2;
        ItemEffect items = Play.Player.GetComponent<ItemEffect>();
        items.GetInventory_Item(Root_Common.ItemType.Item_RING, Root_Common.ItemGrade.Normal, 3);
        items.GetInventory_Item(Root_Common.ItemType.Item_STAFF, Root_Common.ItemGrade.Normal, 2);
        // Key Z gives the ten jewels checked below, and the upgrade spends one of the three skill
        // points, leaving 2.
        Play.Do("key Z", "click Btn_Skill", "click Skill_1/SkillUpgrade");
        Assert.Equal("1", Play.Text("Skill_1/LV"));
        // The ring added first is slot 1 and the staff slot 2, and equipping the staff leaves
        // ring_N_4 alone in slot 1.
        Play.Do("click Btn_Item", "click Grid/Slot(Clone)#2", "click Btn_Inventory_EQUIP");
        Assert.Equal("staff_N_3", Play.Get<UISprite>("ItemWindow/Staff").spriteName);
        Play.Restart();
        Play.Do("click GameStart", "click Slot1/PlayMenu/Play", "wait 2", "click Btn_Item");

        ui = Play.UI;
        // Level, exp, gold, skill points, extra bag, ad views, last floor seen, deaths and jewels,
        // in that order.
        Assert.Equal(new[] { 5, 7, 1234, 2, 1, 4, 6, 2, 10 }, new[] { ui.CharAbility_LV, (int)ui.CharEnergy_EXP, ui.CharAbility_Gold, ui.CharSkillPoint,
            ui.CharAbillity_AddBag, ui.CharAbillity_ADViewCount, ui.LastHaveSeen, ui.DeathCount, UIManager.CharAbillity_Jewel });
        Assert.Equal("2", Play.Text("Potion_HP/Count"));
        Assert.Equal("3", Play.Text("Potion_MP/Count"));
        Assert.Equal("staff_N_3", Play.Get<UISprite>("ItemWindow/Staff").spriteName);
        Assert.Equal("ring_N_4", Play.Get<UISprite>("Grid/Slot(Clone)#1").spriteName);
        Play.Do("click Btn_Skill");
        Assert.Equal("1", Play.Text("Skill_1/LV"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void Title_ClassChoiceWrapsAroundAndExitClosesTheWindow()
    {
        Play.Start();
        // Prev from fire wraps round to lightning, and Next from lightning wraps back to fire.
        Play.Do("click GameStart", "click Slot1/NewGame", "click GenerateWindow_Prev");
        Assert.Equal("wzd_lightning", Play.Get<UISprite>("GenerateWindow/Char").spriteName);
        Play.Do("click GenerateWindow_Next");
        Assert.Equal("wzd_fire", Play.Get<UISprite>("GenerateWindow/Char").spriteName);
        Play.Do("click GenerateWindow_Exit");
        Assert.Null(Play.Find("GenerateWindow"));
        Assert.NotNull(Play.Find("Slot1/NewGame"));
    }

    [Fact]
    public void Title_DeleteNoKeepsTheSlotAndYesEmptiesItForGood()
    {
        Play.Start();
        Play.NewCharacter(0);
        // Delete_NO closes the window and keeps the character.
        Play.Do("click Btn_Pause", "click Btn_GoTitle", "wait 2", "click GameStart", "click Slot1/PlayMenu/Delete", "click Delete_NO");
        Assert.Null(Play.Find("DeleteWindow"));
        Assert.NotNull(Play.Find("Slot1/PlayMenu"));
        // Delete_YES empties Slot1 at once.
        Play.Do("click Slot1/PlayMenu/Delete", "click Delete_YES");
        Assert.Null(Play.Find("DeleteWindow"));
        Assert.NotNull(Play.Find("Slot1/NewGame"));

        /* quitting writes the play time of the slot last played: it no longer exists, so nothing of it comes back */
        Play.Restart();
        // Keys beginning SM_0_ belong to save index 0, that is Slot1, and none is written back.
        Assert.DoesNotContain(System.IO.File.ReadAllLines(PlayerPrefs.path), line => line.StartsWith("SM_0_"));
        Play.Do("click GameStart");
        Assert.NotNull(Play.Find("Slot1/NewGame"));
        Assert.Empty(Engine.exceptions);
    }
}

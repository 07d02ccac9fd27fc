/*
 * Drives a fire wizard in the town through the bag, the store, the jewel shop, the ad NPC and the
 * trade NPC by typed commands, checking sprites, labels and UIManager values. Items go straight
 * into the bag through ItemEffect, and gold and bag size are set straight on UIManager, so each
 * test starts from known numbers. ToAdsNpc and ToTradeNpc walk to an NPC before its window is
 * clicked.
 */
using UnityEngine;
using Xunit;
using Type = Root_Common.ItemType;
using Grade = Root_Common.ItemGrade;

/* inventory, store, jewel shop, ad buffs, gold for exp, and their rules */
public class ShopTests
{
    /// <summary>
    /// Looked up by tag on every use; GetInventory_Item(type, grade, i) adds the item whose sprite
    /// ends in i + 1, so ring index 5 shows as ring_N_6 and staff index 0 as staff_N_1.
    /// </summary>
    static ItemEffect Items { get { return GameObject.FindWithTag("Player_").GetComponent<ItemEffect>(); } }
    static UISprite Sprite(string path) { return Play.Get<UISprite>(path); }

    [Fact]
    public void EquipChangesStatsAndDeleteRemoves()
    {
        Play.Town();
        Items.GetInventory_Item(Type.Item_RING, Grade.Normal, 5);      // ring_N_6 : poison resist 20 %
        Items.GetInventory_Item(Type.Item_STAFF, Grade.Normal, 0);
        // The ring sits in bag slot 1, and equipping it moves it to the ring place and lets the
        // staff move up into slot 1.
        Play.Do("click Btn_Item", "click InventoryList/Grid/Slot(Clone)#1", "click Btn_Inventory_EQUIP");
        Assert.Equal("ring_N_6", Sprite("ItemWindow/Ring").spriteName);
        Assert.Equal("staff_N_1", Sprite("InventoryList/Grid/Slot(Clone)#1").spriteName);
        Play.Do("click Btn_Inventory_DELETE");
        Assert.False(Sprite("InventoryList/Grid/Slot(Clone)#1").enabled);
        Play.Do("click Btn_Left");
        Assert.Equal("20", Play.Text("CharWindow/PoisonResist"));
        Assert.Empty(Engine.exceptions);
    }

    /* a ring worn in another slot's game leaves no mark: equipping from the first bag slot closes the gap there */
    [Fact]
    public void Equip_AfterAnotherSlotsGameKeepsTheBagInOrder()
    {
        Play.Town();
        Items.GetInventory_Item(Type.Item_RING, Grade.Normal, 0);
        Items.GetInventory_Item(Type.Item_RING, Grade.Normal, 1);
        // Slot 1's character wears ring_N_2 and goes back to the title, and slot 2's new character
        // then gets ring indexes 2 to 4, that is ring_N_3 to ring_N_5.
        Play.Do("click Btn_Item", "click InventoryList/Grid/Slot(Clone)#2", "click Btn_Inventory_EQUIP", "click AllSet/Btn_Exit");
        Play.Do("click Btn_Pause", "click Btn_GoTitle", "wait 3", "click GameStart", "click Slot2/NewGame", "click Generate", "wait 20");
        for (int i = 2; i < 5; i++) Items.GetInventory_Item(Type.Item_RING, Grade.Normal, i);
        Play.Do("click Btn_Item", "click InventoryList/Grid/Slot(Clone)#1", "click Btn_Inventory_EQUIP");
        Assert.Equal("ring_N_3", Sprite("ItemWindow/Ring").spriteName);
        // With ring_N_3 worn, ring_N_4 and ring_N_5 move up to slots 1 and 2.
        Assert.Equal("ring_N_4", Sprite("InventoryList/Grid/Slot(Clone)#1").spriteName);
        Assert.Equal("ring_N_5", Sprite("InventoryList/Grid/Slot(Clone)#2").spriteName);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void StoreSellsPotionAndGearAndBuysBackForATenth()
    {
        Play.Town();
        Play.UI.CharAbility_Gold = 200000;
        Play.Do("click Btn_Store", "click StoreList/Grid/Slot(Clone)#1");
        // Store slot 1 is the HP potion at 500 gold.
        Assert.Equal("500", Play.Text("StoreWindow/BuyPrice"));
        Play.Do("click Btn_Store_Buy", "click StoreList/Grid/Slot(Clone)#3");
        Assert.Equal("199500", Play.Text("StoreWindow/Gold"));
        Assert.Equal("1", Play.Text("Potion_HP/Count"));
        // The gear's price and sprite are read from the window, so the checks hold for whatever
        // slot 3 offers.
        int price = int.Parse(Play.Text("StoreWindow/BuyPrice"));
        string item = Sprite("StoreList/Grid/Slot(Clone)#3").spriteName;
        Play.Do("click Btn_Store_Buy");
        Assert.Equal(199500 - price, Play.UI.CharAbility_Gold);
        Assert.Equal(item, Sprite("InventoryList/Grid/Slot(Clone)#1").spriteName);
        Play.Do("click InventoryList/Grid/Slot(Clone)#1", "click Btn_Store_Sell");
        // Selling returns a tenth of the price with integer division, so a 1234-gold item leaves
        // 199500 - 1234 + 123 = 198389.
        Assert.Equal((199500 - price + price / 10).ToString(), Play.Text("StoreWindow/Gold"));
        Assert.False(Sprite("InventoryList/Grid/Slot(Clone)#1").enabled);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void StoreRefusesWithoutGoldOrRoom()
    {
        Play.Town();
        Play.Do("click Btn_Store", "click StoreList/Grid/Slot(Clone)#1", "click Btn_Store_Buy");
        Assert.Equal("0", Play.Text("Potion_HP/Count"));

        Play.UI.CharAbility_Gold = 200000;
        // Nine rings fill the bag, so the gear purchase is refused and no gold is taken.
        for (int i = 0; i < 9; i++) Items.GetInventory_Item(Type.Item_RING, Grade.Normal, i);
        Play.Do("click StoreList/Grid/Slot(Clone)#3", "click Btn_Store_Buy");
        Assert.Equal(200000, Play.UI.CharAbility_Gold);
        /* potions take no room in the bag */
        Play.Do("click StoreList/Grid/Slot(Clone)#2", "click Btn_Store_Buy");
        Assert.Equal("1", Play.Text("Potion_MP/Count"));

        // One extra bag gives room, and this time the gear is paid for.
        Play.UI.CharAbillity_AddBag = 1;
        Play.Do("click StoreList/Grid/Slot(Clone)#3", "click Btn_Store_Buy");
        Assert.True(Play.UI.CharAbility_Gold < 199500);
    }

    [Fact]
    public void JewelsBuyGoldAndASkillPoint()
    {
        Play.Town();
        // Key Z adds ten jewels; the 1000-gold pack leaves 9, and the skill point then leaves 1,
        // so it costs eight.
        Play.Do("key Z", "click JewelShop", "click BuyGold_1000", "click Btn_Buy");
        Assert.Equal(1000, Play.UI.CharAbility_Gold);
        Assert.Equal("9", Play.Text("WindowOther/JewelShop/Jewel"));
        Play.Do("click BuySkillPoint_1", "click Btn_Buy");
        Assert.Equal(1, Play.UI.CharSkillPoint);
        Assert.Equal("1", Play.Text("HUD/Jewel"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void JewelShopBuysOnlyWithEnoughJewelsAndBillingAddsNone()
    {
        Play.Town();
        // The jewel pack goes through billing and adds nothing, and with no jewels the gold pack
        // is refused.
        Play.Do("click JewelShop", "click BuyJewel_10", "click Btn_Buy");
        Assert.Equal(0, UIManager.CharAbillity_Jewel);
        Play.Do("click BuyGold_1000", "click Btn_Buy");
        Assert.Equal(0, Play.UI.CharAbility_Gold);

        // After key Z the extra bag leaves 2 jewels, too few for a skill point.
        Play.Do("key Z", "click Buy_Bag", "click Btn_Buy");
        Assert.Equal(1, Play.UI.CharAbillity_AddBag);
        Assert.Equal(2, UIManager.CharAbillity_Jewel);
        Play.Do("click BuySkillPoint_1", "click Btn_Buy");
        Assert.Equal(0, Play.UI.CharSkillPoint);
        /* the bag is bought once */
        Play.Do("key Z", "click Buy_Bag", "click Btn_Buy");
        // A second bag is refused and the new ten jewels stay untouched: 2 + 10 = 12.
        Assert.Equal(12, UIManager.CharAbillity_Jewel);

        Play.Do("click Exit", "click Btn_Item");
        Assert.NotNull(Play.Find("InventoryList/Grid/Slot(Clone)#18"));
    }

    /* the ads NPC stands 6 to the left (+Z) of the town's start */
    static void ToAdsNpc() { Play.Do("stick left -1 0", "wait 2", "stick left up"); }

    [Fact]
    public void AnAdViewBuysATimedBuff()
    {
        Play.Town();
        ToAdsNpc();
        Play.Do("click AD_Buff");
        // Each opening of the ad window counts one view, and the Gold25 buff uses it up.
        Assert.Equal("1", Play.Text("AD_Buff/ADViewCount"));
        Play.Do("click Gold25", "click Btn_Yes", "wait 2", "click BuffView");
        Assert.Equal("0", Play.Text("AD_Buff/ADViewCount"));
        Assert.Equal("txt_gold_25", Sprite("Buff_no1/Name").spriteName);
        // Two seconds in, the buff's clock reads 29 : 5x, so it runs for about thirty minutes.
        Assert.StartsWith("29 : 5", Play.Text("Buff_no1/Time"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void AdBuffRefusedWithoutViewsInstantRewardPaidAtOnce()
    {
        Play.Town();
        ToAdsNpc();
        // Opening the window twice gives two views, which the three-potion reward refuses.
        Play.Do("click AD_Buff", "click BuffExit", "click AD_Buff", "click HPPotion3", "click Btn_Yes");
        Assert.Equal("2", Play.Text("AD_Buff/ADViewCount"));
        Assert.Equal("txt_not_enough_views", Sprite("AD_Buff/Result").spriteName);
        Assert.Equal("0", Play.Text("Potion_HP/Count"));

        // After a wait, a third opening brings enough views; they are spent at once on three HP
        // potions, and no timed buff is listed.
        Play.Do("wait 1.1", "click BuffExit", "click AD_Buff", "click HPPotion3", "click Btn_Yes");
        Assert.Equal("0", Play.Text("AD_Buff/ADViewCount"));
        Assert.Equal("3", Play.Text("Potion_HP/Count"));
        Assert.Null(Play.Find("BuffView/Buff_no1"));
    }

    /* the trade NPC stands 6 to the right (-Z) of the town's start */
    static void ToTradeNpc() { Play.Do("stick left 1 0", "wait 2", "stick left up"); }

    [Fact]
    public void GoldTradedForExpAtTenToOne()
    {
        Play.Town();
        ToTradeNpc();
        // Ten gold buy one exp and any remainder stays, so 1005 gold gives 100 exp and leaves 5.
        Play.UI.CharAbility_Gold = 1005;
        Play.Do("click Trade_GoldForExp");
        Assert.Equal(5, Play.UI.CharAbility_Gold);
        Assert.Equal(100f, Play.UI.CharEnergy_EXP);
        Assert.Equal("txt_trade_done", Sprite("GoldForExp_Error").spriteName);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void GoldForExpRefusedUnderTenGold()
    {
        Play.Town();
        ToTradeNpc();
        Play.UI.CharAbility_Gold = 9;
        // Under ten gold nothing is traded, and the not-enough message shows.
        Play.Do("click Trade_GoldForExp");
        Assert.Equal(9, Play.UI.CharAbility_Gold);
        Assert.Equal(0f, Play.UI.CharEnergy_EXP);
        Assert.NotNull(Play.Find("GoldForExp_Enough"));
        Play.Do("wait 1.1");
        Assert.NotNull(Play.Find("NPC_SkillPointReset/Trade_GoldForExp"));
    }
}

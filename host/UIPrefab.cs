// The UI root prefab: UIManager and every window, label, sprite, slider and button it and its windows use.
// UI Root (Dont_Destroy) / Camera (the UI camera) / UIManager / HUD, Windows, GateWayWindow, NPC, WindowOther, PauseMenu.
// Everything is active in the prefab, so the windows wake when Start_info instantiates it; UIManager.Start closes them.
using UnityEngine;

/// <summary>
/// Builds the UI root prefab under Build.Assets and fills the UIManager's fields, arrays and button
/// bindings from code. Each helper returns the widget its caller stores into a field.
/// </summary>
public static class UIPrefab
{
    /// <summary>
    /// The order must match Root_Common.UISkillType: index i becomes book i's UI_curType and its
    /// upgrade button's argument.
    /// </summary>
    static readonly string[] Books = {
        "BaseSkill_1", "BaseSkill_1_Sub", "BaseSkill_2", "BaseSkill_2_Sub", "Skill_1", "Skill_2", "Skill_3",
        "Passive_healthup", "Passive_manaup", "Passive_rush", "Passive_focus", "Passive_resist", "Passive_battlemage", "Passive_fastcast" };

    public static Transform Make()
    {
        // Made under the inactive asset root, so nothing in it wakes until it is instantiated.
        GameObject root = Build.Prefab("UI Root");
        root.AddComponent<Dont_Destroy>();
        GameObject cam = Build.Obj("Camera", root);
        Camera uiCam = cam.AddComponent<Camera>();
        uiCam.orthographic = true;
        uiCam.orthographicSize = 1f;
        // UIManager lives under the UI camera, and every window below is built under it.
        GameObject g = Build.Obj("UIManager", cam, "UIManager");
        UIManager ui = g.AddComponent<UIManager>();

        // Hud must run first. It creates UI_Jewels (three slots, filling 0), UIPauseBtn_Menus (six
        // slots, filling 0) and the buff manager. Windows, Others and Pause later fill or use
        // these.
        UseBuffManager buff = Hud(ui, Build.Obj("HUD", g));
        Windows(ui, Build.Obj("Windows", g));
        GateWays(ui, Build.Obj("GateWayWindow", g));
        GameObject npc = Build.Obj("NPC", g);
        // The ads popup comes first, then the skill reset popup.
        ui.GObj_NPC = new GameObject[] {
            Npc(ui, npc, "NPC_ads", Root_Common.UIWindowOtherType.AD_Buff, Root_Common.UIWindowOtherType.AD_EventDungeon),
            Npc(ui, npc, "NPC_SkillPointReset", Root_Common.UIWindowOtherType.Trade_GoldForExp, Root_Common.UIWindowOtherType.Reset_SkillPoint) };
        Others(ui, Build.Obj("WindowOther", g), buff);
        Pause(ui, g);
        // Six 1 x 1 textures named joystick_0 through joystick_5.
        ui.Tex_joystick = new Texture2D[6];
        for (int i = 0; i < 6; i++)
        {
            ui.Tex_joystick[i] = new Texture2D(1, 1);
            ui.Tex_joystick[i].name = "joystick_" + i;
        }
        return root.transform;
    }

    /* a button wired to a UI method, with its sprite */
    static GameObject Btn(string name, GameObject parent, MonoBehaviour target, string method, params object[] args)
    {
        // Build.Button wires the touch to target.method with args. The sprite on the same object
        // is named like the button, so show prints the name again in brackets.
        GameObject b = Build.Button(name, parent, target, method, args).gameObject;
        b.AddComponent<UISprite>().spriteName = name;
        return b;
    }

    /// <summary>
    /// Creates a new child called name, adds a sprite, then adds T and returns it so callers can
    /// set its fields.
    /// </summary>
    static T Comp<T>(string name, GameObject parent, string sprite) where T : Component
    {
        GameObject o = Build.Obj(name, parent);
        o.AddComponent<UISprite>().spriteName = sprite;
        return o.AddComponent<T>();
    }

    static UseBuffManager Hud(UIManager ui, GameObject hud)
    {
        GameObject hpBar = Build.Obj("HPBar", hud), mpBar = Build.Obj("MPBar", hud);
        ui.UI_charState = new UISprite[] { Build.Sprite("HP", hpBar, "bar_hp"), Build.Sprite("MP", mpBar, "bar_mp"), Build.Sprite("EXP", hud, "bar_exp") };
        // Holds the two bar parents first, then the HP and MP sprites.
        ui.Trans_HpMpLVManager = new Transform[] { hpBar.transform, mpBar.transform, ui.UI_charState[0].transform, ui.UI_charState[1].transform };
        ui.UI_charLV = Build.Label("LV", hud);
        ui.UI_charLVUpImage = Build.Sprite("LVUp", hud, "txt_levelup");
        ui.UI_charGold = Build.Label("GoldGet", hud);
        ui.UI_Jewels = new UILabel[3];
        // Only slot 0 is filled here; slot 1 is the store label set in Windows, slot 2 the jewel
        // shop label set in Others.
        ui.UI_Jewels[0] = Build.Label("Jewel", hud);
        Btn("JewelShop", hud, ui, "UIWindow_other", Root_Common.UIWindowOtherType.JewelShop);
        ui.UI_floor = Build.Label("Floor", hud);
        ui.UISlider_BossHPBar = Build.Obj("BossHPBar", hud).AddComponent<UISlider>();

        // The character button's sprite is kept as UI_skillTypeCharView.
        ui.UI_skillTypeCharView = Btn("Btn_Char", hud, ui, "UIWindow_Center", Root_Common.UIWindowType.Btn_Char).GetComponent<UISprite>();
        Btn("Btn_Item", hud, ui, "UIWindow_Center", Root_Common.UIWindowType.Btn_Item);
        Btn("Btn_Skill", hud, ui, "UIWindow_Center", Root_Common.UIWindowType.Btn_Skill);
        Btn("Btn_Store", hud, ui, "UIWindow_Center", Root_Common.UIWindowType.Btn_Store);

        GameObject portal = Build.Obj("Portal", hud, "PortalManager");
        PortalManager pm = portal.AddComponent<PortalManager>();
        Btn("Btn_Portal", portal, ui, "UIWindow_Center", Root_Common.UIWindowType.Btn_Portal);
        pm.UI_portalGuage = Build.Sprite("PortalGauge", portal, "bar_portal");
        // The gauge starts inactive. UI_portal refers to the same sprite the PortalManager holds.
        pm.UI_portalGuage.gameObject.SetActive(false);
        ui.UI_portal = pm.UI_portalGuage;

        // Slot 0 is null, so slots 1 to 5 hold skill 1, skill 2, fever, the HP potion and the MP
        // potion. The potion count labels come back through out parameters.
        ui.UIBtn_Menus = new UIBtn[] { null,
            SkillBtn("Skill_no1", hud, Root_Common.UIBtnType.Skill_no1), SkillBtn("Skill_no2", hud, Root_Common.UIBtnType.Skill_no2),
            SkillBtn("Fever", hud, Root_Common.UIBtnType.Fever),
            PotionBtn("Potion_HP", hud, Root_Common.UIUpdateType.HP, "item_life", out ui.UI_keppPotion_HP),
            PotionBtn("Potion_MP", hud, Root_Common.UIUpdateType.MP, "item_mana", out ui.UI_keppPotion_MP) };
        ui.UIPauseBtn_Menus = new UI_PauseBtn[6];
        // Only slot 0 is filled here; Pause fills slots 1 to 5.
        ui.UIPauseBtn_Menus[0] = PauseBtn("Btn_Pause", hud, Root_Common.UIPauseType.Btn_Pause);

        UseBuffManager buff = Build.Obj("BuffView", hud, "BuffViewManager").AddComponent<UseBuffManager>();
        buff.gameObject.AddComponent<UISprite>().spriteName = "txt_buff";
        buff.GObj_buffViewWindow = Build.Obj("BuffViewWindow", buff.gameObject);
        buff.UI_buffList = new UISprite[2];
        buff.UI_buffTime = new UILabel[2];
        // Two buff slots, each with a name sprite and a time label.
        for (int i = 0; i < 2; i++)
        {
            GameObject slot = Build.Obj("Buff_no" + (i + 1), buff.GObj_buffViewWindow);
            buff.UI_buffList[i] = Build.Sprite("Name", slot);
            buff.UI_buffTime[i] = Build.Label("Time", slot);
        }

        EventDungeon_UI ed = Build.Obj("EventDungeon", hud).AddComponent<EventDungeon_UI>();
        ed.GObj_Success = Build.Sprite("Success", ed.gameObject, "txt_success").gameObject;
        ed.GObj_Fail = Build.Sprite("Fail", ed.gameObject, "txt_fail").gameObject;
        ed.UI_waveLV = Build.Label("WaveLV", ed.gameObject);
        ed.UI_spawnEnemyCount = Build.Label("SpawnCount", ed.gameObject);
        ed.UI_eventDungeon_Fail_TimeCount = Build.Label("FailTimeCount", ed.gameObject);
        ui.CS_eventDungeonUI = ed;

        ui.Trans_viewHitDamagePos = Build.Obj("DamageView", hud).transform;
        // The damage label is a separate prefab under the asset root, not under the HUD.
        // Trans_viewHitDamage holds it, and Trans_viewHitDamagePos holds the HUD anchor.
        GameObject label = Build.Prefab("DamageLabel");
        ViewDamageCenter view = label.AddComponent<ViewDamageCenter>();
        view.UI_damage = label.AddComponent<UILabel>();
        ui.Trans_viewHitDamage = label.transform;
        return buff;
    }

    /* skill buttons start locked (the cover full) until their skill is learned */
    static UIBtn SkillBtn(string name, GameObject hud, Root_Common.UIBtnType type)
    {
        UIBtn b = Build.Obj(name, hud).AddComponent<UIBtn>();
        b.BtnType = type;
        b.UI_icon = Build.Sprite("Icon", b.gameObject);
        // Skill buttons get the cover sprite with its fill left as the component sets it, and
        // is_usedSkill false.
        b.UI_coolTime = Build.Sprite("CoolTime", b.gameObject, "cover");
        b.is_usedSkill = false;
        return b;
    }

    static UIBtn PotionBtn(string name, GameObject hud, Root_Common.UIUpdateType type, string icon, out UILabel count)
    {
        UIBtn b = Build.Obj(name, hud).AddComponent<UIBtn>();
        b.is_potion = true;
        b.PotionType = type;
        b.UI_icon = Build.Sprite("Icon", b.gameObject, icon);
        b.UI_coolTime = Build.Sprite("CoolTime", b.gameObject, "cover");
        // Potions start with a zero fill, which show prints as "[cover 0%]", and a count of "0".
        b.UI_coolTime.fillAmount = 0f;
        count = Build.Label("Count", b.gameObject, "0");
        return b;
    }

    static UI_PauseBtn PauseBtn(string name, GameObject parent, Root_Common.UIPauseType type)
    {
        // The sprite is named like the button.
        UI_PauseBtn b = Comp<UI_PauseBtn>(name, parent, name);
        b.PauseType = type;
        return b;
    }

    static void Windows(UIManager ui, GameObject windows)
    {
        GameObject charWin = Build.Obj("CharWindow", windows), itemWin = Build.Obj("ItemWindow", windows);
        GameObject skillWin = Build.Obj("SkillWindow", windows), storeWin = Build.Obj("StoreWindow", windows);
        GameObject allSet = Build.Obj("AllSet", windows);
        // Index 0 is null, so the character, item, skill and store windows take indices 1 to 4 and
        // AllSet takes 5.
        ui.GObj_UIWindow = new GameObject[] { null, charWin, itemWin, skillWin, storeWin, allSet };

        /* 캐릭터 창 */
        Char_StatesView states = charWin.AddComponent<Char_StatesView>();
        states.UI_charImage = Build.Sprite("CharImage", charWin);
        string[] info = { "Level", "Exp", "HP", "MP", "Gold", "Jewel", "SkillDamage", "HPRecovery", "MPRecovery", "PoisonResist", "DeathCount" };
        states.Label_info = new UILabel[info.Length];
        // One label per info entry, in the order given.
        for (int i = 0; i < info.Length; i++) states.Label_info[i] = Build.Label(info[i], charWin);

        /* 인벤토리 : 장착 슬롯과 버튼은 아이템 창, 가방 목록은 아이템 창과 상점이 같이 씀 */
        GameObject invList = Build.Obj("InventoryList", windows, "Inventory_root");
        Inventory inv = invList.AddComponent<Inventory>();
        inv.GObj_sub = Build.Obj("Grid", invList);
        inv.UI_select = Build.Sprite("Select", inv.GObj_sub, "select");
        // Slot() builds the item template prefab; the store below reuses the same transform.
        inv.Trans_items = Slot().transform;
        // Three equip slots: ring, staff and amulet.
        inv.CS_equipItems = new UI_Items[] { Equip("Ring", itemWin), Equip("Staff", itemWin), Equip("Amulet", itemWin) };
        ui.UI_inventoryGold = Build.Label("Gold", itemWin);
        Btn("Btn_Inventory_EQUIP", itemWin, inv, "InventoryBtn", Root_Common.UIWindowType.Btn_Inventory_EQUIP);
        Btn("Btn_Inventory_DELETE", itemWin, inv, "InventoryBtn", Root_Common.UIWindowType.Btn_Inventory_DELETE);

        /* 스킬 창 */
        ui.UI_skillTypeName = Build.Sprite("SkillType", skillWin);
        ui.UI_charSkillPoint = Build.Label("SkillPoint", skillWin);
        ui.SkillTree = new SkillBook[Books.Length];
        for (int i = 0; i < Books.Length; i++)
        {
            SkillBook book = Comp<SkillBook>(Books[i], skillWin, "");
            book.UI_curType = (Root_Common.UISkillType)i;
            book.UI_skill = book.GetComponent<UISprite>();
            book.UI_lv = Build.Label("LV", book.gameObject);
            book.UI_lvup = Btn("SkillUpgrade", book.gameObject, ui, "SkillUpgrade", (Root_Common.UISkillType)i).GetComponent<UISprite>();
            // Only the two base skills get a selection marker.
            if (book.UI_curType == Root_Common.UISkillType.BaseSkill_1 || book.UI_curType == Root_Common.UISkillType.BaseSkill_2) book.UI_baseSelect = Build.Sprite("BaseSelect", book.gameObject, "select");
            ui.SkillTree[i] = book;
        }
        ui.UI_description = Build.Sprite("Description", skillWin);
        // The description starts hidden.
        ui.UI_description.gameObject.SetActive(false);

        /* 상점 */
        GameObject storeList = Build.Obj("StoreList", windows, "Store_root");
        NPC_Store store = storeList.AddComponent<NPC_Store>();
        store.GObj_sub = Build.Obj("Grid", storeList);
        store.UI_select = Build.Sprite("Select", store.GObj_sub, "select");
        // Both lists share one slot template, and the store keeps the inventory so it can reach
        // the bag.
        store.Trans_items = inv.Trans_items;
        store.CS_inventory = inv;
        ui.GObj_ScrollList = new GameObject[] { invList, storeList };
        ui.UI_store_Gold = Build.Label("Gold", storeWin);
        // The store's jewel label is also UI_Jewels[1].
        ui.UI_Jewels[1] = Build.Label("Jewel", storeWin);
        ui.UI_store_Jewel = ui.UI_Jewels[1];
        ui.UI_store_BuyPrice = Build.Label("BuyPrice", storeWin);
        ui.UI_store_SellPrice = Build.Label("SellPrice", storeWin);
        Btn("Btn_Store_Buy", storeWin, store, "StoreBtn_Buy");
        // Selling goes through the inventory's InventoryBtn with Btn_Store_Sell, not through the
        // store.
        Btn("Btn_Store_Sell", storeWin, inv, "InventoryBtn", Root_Common.UIWindowType.Btn_Store_Sell);
        Btn("Btn_Exit", storeWin, ui, "UIWindow_Center", Root_Common.UIWindowType.Btn_Exit);

        /* 캐릭터, 아이템, 스킬 창 공통 : 좌우 넘기기, 닫기 */
        Btn("Btn_Left", allSet, ui, "UIWindow_Center", Root_Common.UIWindowType.Btn_Left);
        Btn("Btn_Right", allSet, ui, "UIWindow_Center", Root_Common.UIWindowType.Btn_Right);
        Btn("Btn_Exit", allSet, ui, "UIWindow_Center", Root_Common.UIWindowType.Btn_Exit);
    }

    /* the bag and store slot prefab */
    static GameObject Slot()
    {
        GameObject slot = Build.Prefab("Slot");
        // The same sprite serves as the slot's UISprite and as UI_Items.UI_item.
        slot.AddComponent<UI_Items>().UI_item = slot.AddComponent<UISprite>();
        return slot;
    }

    static UI_Items Equip(string name, GameObject parent)
    {
        UI_Items e = Build.Obj(name, parent).AddComponent<UI_Items>();
        e.UI_item = e.gameObject.AddComponent<UISprite>();
        return e;
    }

    /* the floor list the town gateway opens: one button per floor reached */
    static void GateWays(UIManager ui, GameObject window)
    {
        GateWayList list = Build.Obj("GateWayList", window).AddComponent<GateWayList>();
        list.i_gatewaySizeX = 1;
        // The floor list is sized one column by twelve rows.
        list.i_gatewaySizeY = 12;
        // A floor button template under the asset root; list.Trans_items points at it.
        GameObject floor = Build.Prefab("Floor");
        floor.AddComponent<GateWayItem>();
        floor.AddComponent<UISprite>().spriteName = "btn_floor";
        Build.Label("FloorLabel", floor);
        list.Trans_items = floor.transform;
        ui.CS_GateWay = list;
        Btn("Btn_GateWayExit", window, ui, "UIWindow_Center", Root_Common.UIWindowType.Btn_GateWayExit);
    }

    /* an NPC popup, opened when the player walks into the NPC */
    static GameObject Npc(UIManager ui, GameObject parent, string name, Root_Common.UIWindowOtherType b1, Root_Common.UIWindowOtherType b2)
    {
        GameObject popup = Build.Obj(name, parent);
        // Each button is named after its enum value and passes that value to UIWindow_other.
        Btn(b1.ToString(), popup, ui, "UIWindow_other", b1);
        Btn(b2.ToString(), popup, ui, "UIWindow_other", b2);
        return popup;
    }

    static void Others(UIManager ui, GameObject parent, UseBuffManager buff)
    {
        // Indexed by UIWindowOtherType cast to int. Entries not built here stay null.
        GameObject[] w = new GameObject[14];
        ui.GObj_uiWindowOther = w;

        /* 보석 상점 */
        JewelShopManager shop = Build.Obj("JewelShop", parent).AddComponent<JewelShopManager>();
        w[(int)Root_Common.UIWindowOtherType.JewelShop] = shop.gameObject;
        // One list entry for each menu before Btn_Buy. The loop's inclusive bound also builds the
        // Btn_Buy button, which is left out of the list.
        shop.GObj_jewelShopList = new GameObject[(int)Root_Common.JewelShopMenu.Btn_Buy];
        for (int i = 0; i <= (int)Root_Common.JewelShopMenu.Btn_Buy; i++)
        {
            Root_Common.JewelShopMenu m = (Root_Common.JewelShopMenu)i;
            JewelShopBtn b = Comp<JewelShopBtn>(m.ToString(), shop.gameObject, m.ToString());
            b.This_MenuType = m;
            if (m < Root_Common.JewelShopMenu.Btn_Buy) shop.GObj_jewelShopList[i] = b.gameObject;
        }
        shop.UI_selectImage = Build.Sprite("Select", shop.gameObject, "select");
        ui.UI_Jewels[2] = Build.Label("Jewel", shop.gameObject);
        Btn("Exit", shop.gameObject, ui, "UIWindow_other", Root_Common.UIWindowOtherType.Exit);

        /* 광고 버프 : 목록 / 선택 / 결과 */
        ADBuffManager ad = Build.Obj("AD_Buff", parent).AddComponent<ADBuffManager>();
        w[(int)Root_Common.UIWindowOtherType.AD_Buff] = ad.gameObject;
        GameObject list = Build.Obj("List", ad.gameObject), select = Build.Obj("Select", ad.gameObject);
        // Menus are held in this order: list, select, then the result sprite.
        ad.GObj_Menus = new GameObject[] { list, select, Build.Sprite("Result", ad.gameObject, "txt_not_enough_views").gameObject };
        GameObject grid = Build.Obj("Grid", list);
        // BuffList values 0 through SkillPoint1 go in the grid; Yes and No go in the select panel.
        for (int i = 0; i <= (int)Root_Common.BuffList.SkillPoint1; i++) AdBtn((Root_Common.BuffList)i, grid);
        ad.UI_selectMenu = Build.Sprite("Menu", select);
        AdBtn(Root_Common.BuffList.Btn_Yes, select);
        AdBtn(Root_Common.BuffList.Btn_No, select);
        // The AD buff manager gets the HUD buff view that Hud returned.
        ad.CS_useBuffManager = buff;
        ui.UI_ADViewCount = Build.Label("ADViewCount", ad.gameObject);
        Btn("BuffExit", ad.gameObject, ui, "UIWindow_other", Root_Common.UIWindowOtherType.BuffExit);

        /* 골드 -> 경험치 결과, 스킬 포인트 초기화 */
        Other(w, parent, Root_Common.UIWindowOtherType.GoldForExp_Success, "txt_trade");
        Other(w, parent, Root_Common.UIWindowOtherType.GoldForExp_Error, "txt_trade_done");
        Other(w, parent, Root_Common.UIWindowOtherType.GoldForExp_Enough, "txt_not_enough_gold");
        GameObject reset = Other(w, parent, Root_Common.UIWindowOtherType.Reset_SkillPoint, "window_reset");
        Btn("Reset_SkillPoint_Yes", reset, ui, "UIWindow_other", Root_Common.UIWindowOtherType.Reset_SkillPoint_Yes);
        Btn("Reset_SkillPoint_No", reset, ui, "UIWindow_other", Root_Common.UIWindowOtherType.Reset_SkillPoint_No);
        Other(w, parent, Root_Common.UIWindowOtherType.Reset_SkillPoint_Before, "txt_reset_5jewels");
        Other(w, parent, Root_Common.UIWindowOtherType.Reset_SkillPoint_Error, "txt_not_enough_jewels");
    }

    static GameObject Other(GameObject[] w, GameObject parent, Root_Common.UIWindowOtherType type, string sprite)
    {
        // Stores the sprite's object at the type's index and returns it, so callers can add
        // buttons to it.
        w[(int)type] = Build.Sprite(type.ToString(), parent, sprite).gameObject;
        return w[(int)type];
    }

    static void AdBtn(Root_Common.BuffList type, GameObject parent)
    {
        // The button's name and sprite are both the BuffList value's name.
        Comp<ADBuffBtn>(type.ToString(), parent, type.ToString()).Type = type;
    }

    /* the pause and death menu: its background is UI_dieBG */
    static void Pause(UIManager ui, GameObject g)
    {
        // The pause menu sprite becomes UI_dieBG, a child of UIManager. Its five buttons fill
        // slots 1 to 5 after Hud's slot 0.
        ui.UI_dieBG = Build.Sprite("PauseMenu", g, "bg_pause");
        ui.UIPauseBtn_Menus[1] = PauseBtn("Btn_Resume", ui.UI_dieBG.gameObject, Root_Common.UIPauseType.Btn_Resume);
        ui.UIPauseBtn_Menus[2] = PauseBtn("Btn_GoTitle", ui.UI_dieBG.gameObject, Root_Common.UIPauseType.Btn_GoTitle);
        ui.UIPauseBtn_Menus[3] = PauseBtn("Btn_ReStart", ui.UI_dieBG.gameObject, Root_Common.UIPauseType.Btn_ReStart);
        ui.UIPauseBtn_Menus[4] = PauseBtn("Btn_Revival", ui.UI_dieBG.gameObject, Root_Common.UIPauseType.Btn_Revival);
        // The last slot uses type State_Die under the name Revival_NotEnoughJewel.
        ui.UIPauseBtn_Menus[5] = PauseBtn("Revival_NotEnoughJewel", ui.UI_dieBG.gameObject, Root_Common.UIPauseType.State_Die);
    }
}

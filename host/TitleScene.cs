// The title scene "Title_select", the SuperManager prefab and the in-game loading page prefab.
using UnityEngine;
using Btn = Root_Common.TitleBtnName;

public static class TitleScene
{
    /* 타이틀 : 메뉴 창 4 개 (메인, 슬롯 선택, 스토리, 로딩), 처음 한 번 게임 오브젝트를 만드는 Start_info */
    public static void Scene()
    {
        Start_info si = Build.Obj("Start_info", null).AddComponent<Start_info>();
        si.Trans_starts = Prefabs.Starts;
        si.Trans_datas = Prefabs.Datas;

        GameObject root = Build.Obj("Title_menu", null, "Title_manager");
        Title_menu menu = root.AddComponent<Title_menu>();
        menu.UI_BG = Build.Sprite("BG", root, "TitleMain");

        GameObject main = Build.Obj("Main", root);
        Build.Obj("GameStart", main).AddComponent<Title_btn>().this_btn = Btn.GameStart;

        GameObject sel = Build.Obj("Title_select", root);
        Title_select ts = sel.AddComponent<Title_select>();
        ts.CS_selectSub = new Title_selectSub[3];
        Title_selectBtn[] plays = new Title_selectBtn[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject slot = Build.Obj("Slot" + (i + 1), sel);
            Title_selectSub sub = slot.AddComponent<Title_selectSub>();
            ts.CS_selectSub[i] = sub;
            GameObject playMenu = Build.Obj("PlayMenu", slot);
            sub.GObj_Menu = new GameObject[] { SelectBtn("NewGame", slot, Btn.NewGame).gameObject, playMenu };
            sub.UI_playChar = Build.Sprite("Char", playMenu);
            sub.UI_txtLV = Build.Label("LV", playMenu);
            sub.UI_txtLastPlayTime = Build.Label("LastPlayTime", playMenu);
            plays[i] = SelectBtn("Play", playMenu, Btn.Play);
            SelectBtn("Delete", playMenu, Btn.Delete);
        }

        ts.GObj_CharWindow = Build.Obj("GenerateWindow", sel);
        ts.UI_customizingChar = Build.Sprite("Char", ts.GObj_CharWindow, "wzd_fire");
        foreach (Btn b in new[] { Btn.GenerateWindow_Prev, Btn.GenerateWindow_Next, Btn.Generate, Btn.GenerateWindow_Exit })
            SelectBtn(b.ToString(), ts.GObj_CharWindow, b);

        ts.GObj_DeleteWindow = Build.Obj("DeleteWindow", sel);
        Build.Label("Text", ts.GObj_DeleteWindow, "Delete?");
        SelectBtn("Delete_YES", ts.GObj_DeleteWindow, Btn.Delete_YES);
        SelectBtn("Delete_NO", ts.GObj_DeleteWindow, Btn.Delete_NO);

        /* 스토리 : 그림 둘과 글 한 장, 누르면 빨리 넘어감 */
        GameObject story = Build.Obj("Title_Story", root);
        Title_Story st = story.AddComponent<Title_Story>();
        st.UI_image = new UISprite[] { Build.Sprite("Picture_1", story, "story_1"), Build.Sprite("Picture_2", story, "story_2"),
                                       Build.Sprite("Text", story, "txt_story_1") };
        st.CS_charWindowPlay = plays;

        GameObject page = Build.Obj("LoadingPage", root, null, false);
        Page(page);

        menu.GObj_menu = new GameObject[] { main, sel, story, page };
    }

    /* 슬롯 버튼 : Play, Delete 는 슬롯의 손자, 나머지는 슬롯 또는 창의 자식 (Title_selectBtn 의 parent 찾기) */
    static Title_selectBtn SelectBtn(string name, GameObject parent, Btn btn)
    {
        Title_selectBtn b = Build.Obj(name, parent).AddComponent<Title_selectBtn>();
        b.BtnName = btn;
        return b;
    }

    /* 로딩 화면 : 화면(Page)은 처음엔 꺼져 있음 */
    static LoadingPage Page(GameObject g)
    {
        LoadingPage lp = g.AddComponent<LoadingPage>();
        lp.GObj_page = Build.Obj("Page", g, null, false);
        Build.Sprite("BG", lp.GObj_page, "loading_BG");
        Build.Label("Text", lp.GObj_page, "Loading...");
        return lp;
    }

    /* 세이브 관리자 : 씬이 바뀌어도 남음 */
    public static Transform SuperManager()
    {
        GameObject g = Build.Prefab("SuperManager", "SuperManager");
        g.AddComponent<Dont_Destroy>();
        g.AddComponent<PlayerInfo>();
        return g.transform;
    }

    /* 게임 중 로딩 화면 (PlayerControl 이 태그로 찾음) : 씬이 바뀌어도 남음 */
    public static Transform LoadingPage()
    {
        GameObject g = Build.Prefab("LoadingPage", "LoadingPage");
        g.AddComponent<Dont_Destroy>();
        Page(g);
        return g.transform;
    }
}

// The scenes PlayerControl.MoveScene loads: the town, the cave, catacomb and dungeon floors, their bosses and the tomb.
// Only what the scripts use is built: triggers, spawners, boxes, traps, bosses and their points (no walls or art).
// A floor is one straight road from its Enter point to its Finish point (the points MoveScene gives);
// the left stick walks it with "stick left <-dz> <dx>" (world +X is stick up, +Z is stick left).
using UnityEngine;
using Scn = Root_Common.SceneType;
using Kind = Root_Common.SpawnList;
using Cls = Root_Common.EnemyClass;

/// <summary>
/// Builds, for each floor and boss scene name, only the objects its scripts look up, placed along
/// roads measured from fixed entry points.
/// </summary>
public static class FloorScenes
{
    /* 층 하나 : 입구, 출구, 뒤 / 앞 게이트의 목적지, 적 등급, 앞 구역과 가운데 구역(잠긴 방)의 적 */
    class Floor
    {
        /// <summary>
        /// Scene matches this name in Scene(); a scene can load only if Scenes.Floors also
        /// registers the name.
        /// </summary>
        public string Str_name;
        /// <summary>
        /// Only the horizontal offset between these points sets the road's direction and length.
        /// </summary>
        public Vector3 Vec3_enter, Vec3_finish;
        /// <summary>
        /// Destinations given to the back gate and the next gate.
        /// </summary>
        public Scn Back, Next;
        /// <summary>
        /// Passed to every spawn call on the floor; its integer value also scales the gold in both
        /// boxes.
        /// </summary>
        public Cls EClass;
        /// <summary>
        /// When true, the middle area is named "LockedRoom" and gets a Door child.
        /// </summary>
        public bool is_lockedRoom;
        /// <summary>
        /// One spawn call per entry. Three entries are placed at -2, 0 and +2 across the road.
        /// </summary>
        public Kind[] Area_1, Area_2;
    }

    static Floor F(string name, Vector3 enter, Vector3 finish, Scn back, Scn next, Cls eclass, bool is_locked, Kind[] area_1, Kind[] area_2)
    {
        Floor f = new Floor();
        f.Str_name = name; f.Vec3_enter = enter; f.Vec3_finish = finish; f.Back = back; f.Next = next;
        f.EClass = eclass; f.is_lockedRoom = is_locked; f.Area_1 = area_1; f.Area_2 = area_2;
        return f;
    }

    static Vector3 V(float x, float y, float z) { return new Vector3(x, y, z); }
    /// <summary>
    /// Returns the params array itself as the kind list.
    /// </summary>
    static Kind[] K(params Kind[] kinds) { return kinds; }

    /* 입구 / 출구 좌표는 PlayerControl.MoveScene 과 같다 */
    static readonly Floor[] Floors = {
        F("cave1", V(13, 0, -1), V(200, 0, -10), Scn.Home_Town, Scn.Level_0_2_cave_Enter, Cls.EClass_Easy, true,
            K(Kind.Enemy_Skull, Kind.Enemy_Skull, Kind.Enemy_Skull_Archar), K(Kind.Enemy_Skull, Kind.Enemy_Skull_Archar, Kind.Enemy_Skull)),
        F("cave2", V(12, 0, 1), V(-5.22f, 0, 234), Scn.Level_0_1_cave_Finish, Scn.Level_0_3_cave_Enter, Cls.EClass_Easy, false,
            K(Kind.Enemy_Skull, Kind.Enemy_Skull_Archar, Kind.Enemy_PoisonTrap), K(Kind.Enemy_Skull_Mage, Kind.Enemy_Skull_Sword, Kind.Enemy_Skull_Poison)),
        F("cave3", V(15, 0, 0), V(158, 0, 86), Scn.Level_0_2_cave_Finish, Scn.Level_0_4_cave_Enter, Cls.EClass_Easy, true,
            K(Kind.Enemy_Skull_Bomb, Kind.Enemy_Skull, Kind.Enemy_Skull_Archar), K(Kind.Enemy_Skull_MageStaff, Kind.Enemy_Skull_Sword, Kind.Enemy_Skull_Poison)),
        F("cave4", V(13, 0, 0), V(215, 0, 0), Scn.Level_0_3_cave_Finish, Scn.Level_0_5_caveBoss_Enter, Cls.EClass_Normal, false,
            K(Kind.Enemy_Skull, Kind.Enemy_Skull_Archar, Kind.Enemy_PoisonTrap), K(Kind.Enemy_Skull_Mage, Kind.Enemy_Skull_Sword, Kind.Enemy_Skull_Bomb)),
        F("catacomb1", V(-54, 5, -34.5f), V(61.86f, 5, 28.67f), Scn.Home_Town, Scn.Level_1_2_catacomb_Enter, Cls.EClass_Normal, true,
            K(Kind.Enemy_Zombie_TypeA, Kind.Enemy_Skull, Kind.Enemy_Skull_Archar), K(Kind.Enemy_Zombie_TypeB, Kind.Enemy_Mummy, Kind.Enemy_Skull_Mage)),
        F("catacomb2", V(-100.78f, 30.99f, -80.09f), V(-9.38f, 32.33f, -99.93f), Scn.Level_1_1_catacomb_Finish, Scn.Level_1_3_catacomb_Enter, Cls.EClass_Normal, false,
            K(Kind.Enemy_Zombie_TypeC, Kind.Enemy_Zombie_TypeA, Kind.Enemy_PoisonTrap), K(Kind.Enemy_Mummy, Kind.Enemy_Skull_Poison, Kind.Enemy_Skull_MageStaff)),
        F("catacomb3", V(-58.08f, -2.143f, 1.939f), V(32.2f, -1.24f, -87.9f), Scn.Level_1_2_catacomb_Finish, Scn.Level_1_4_catacomb_Enter, Cls.EClass_Normal, true,
            K(Kind.Enemy_Mummy, Kind.Enemy_Zombie_TypeB, Kind.Enemy_Skull_Archar), K(Kind.Enemy_Zombie_TypeA, Kind.Enemy_Zombie_TypeC, Kind.Enemy_Skull_Sword)),
        F("catacomb4", V(-5, 1.38f, 2.74f), V(151, 2.44f, -90.28f), Scn.Level_1_3_catacomb_Finish, Scn.Level_1_5_catacombBoss_Enter, Cls.EClass_Normal, false,
            K(Kind.Enemy_Zombie_TypeB, Kind.Enemy_Mummy, Kind.Enemy_PoisonTrap), K(Kind.Enemy_Mummy, Kind.Enemy_Skull_Bomb, Kind.Enemy_Zombie_TypeC)),
        F("dungeon1", V(-2, 0, 0.7f), V(90.96f, 0, 12.9f), Scn.Home_Town, Scn.Level_2_2_dungeon_Enter, Cls.EClass_Normal, true,
            K(Kind.Enemy_Orc_TypeA, Kind.Enemy_Orc_TypeA_Mace, Kind.Enemy_Orc_Mage), K(Kind.Enemy_Orc_TypeB, Kind.Enemy_Orc_TypeB_Axe, Kind.Enemy_Orc_MageStaff)),
        F("dungeon2", V(11.22f, 2, 0), V(79.87f, 1, -30.08f), Scn.Level_2_1_dungeon_Finish, Scn.Level_2_3_dungeon_Enter, Cls.EClass_Normal, false,
            K(Kind.Enemy_Orc_TypeA, Kind.Enemy_Orc_TypeB, Kind.Enemy_PoisonTrap), K(Kind.Enemy_Orc_Mage, Kind.Enemy_Orc_TypeA_Mace, Kind.Enemy_Orc_MageStaff)),
        F("dungeon3", V(1.93f, 6, -0.3f), V(84.7f, 0, -48), Scn.Level_2_2_dungeon_Finish, Scn.Level_2_4_dungeon_Enter, Cls.EClass_Hard, true,
            K(Kind.Enemy_Orc_TypeB_Axe, Kind.Enemy_Orc_Mage, Kind.Enemy_Orc_TypeA), K(Kind.Enemy_Orc_TypeA_Mace, Kind.Enemy_Orc_TypeB, Kind.Enemy_Orc_MageStaff)),
        F("dungeon4", V(13, 1, 0), V(102, 1.5f, -40), Scn.Level_2_3_dungeon_Finish, Scn.Level_2_5_dungeonBoss_Enter, Cls.EClass_Hard, false,
            K(Kind.Enemy_Orc_TypeA, Kind.Enemy_Orc_TypeB, Kind.Enemy_PoisonTrap), K(Kind.Enemy_Orc_Mage, Kind.Enemy_Orc_TypeB_Axe, Kind.Enemy_Orc_MageStaff)),
    };

    /* 트리거 크기 : 높이는 길의 높낮이를 덮는다 */
    static readonly Vector3 Vec3_gate = V(4, 20, 4), Vec3_area = V(8, 20, 8), Vec3_small = V(2, 20, 2), Vec3_body = V(2, 4, 2);
    /// <summary>
    /// Unit step along world +X, the stick-up direction, for the town and boss scenes whose objects
    /// line up along X.
    /// </summary>
    static readonly Vector3 Vec3_X = V(1, 0, 0);

    public static void Scene(string scene)
    {
        // Fixed names go to their builders, and the floor names fall through to the default
        // branch.
        switch (scene)
        {
            case "Town":            Town();         break;
            case "cave_boss":       CaveBoss();     break;
            case "catacomb_boss":   CatacombBoss(); break;
            case "Dungeon_boss":    DungeonBoss();  break;
            case "tomb":            Tomb();         break;
            default:
                // Every floor with a matching name is built; a name with no match builds nothing.
                foreach (Floor f in Floors)
                    if (f.Str_name == scene) Level(f);
                break;
        }
    }

    /* 마을 : 시작점 둘레에 게이트(스틱 위), 광고 NPC(왼쪽), 스킬 초기화 / 거래 NPC(오른쪽), 이벤트 던전 NPC(왼쪽 위) */
    static void Town()
    {
        // Town objects sit at fixed offsets from this point: the gate 8 ahead on X, the two NPCs 6
        // to either side on Z, and the event NPC at (8, 0, 8).
        Vector3 e = V(35, 0, -7.4f);
        Gate("GateWay", e + Vec3_X * 8, Scn.GateWay);
        Npc("NPC_Ads", e + V(0, 0, 6), Root_Common.NPC_Menus.ads);
        Npc("NPC_SkillPointReset", e + V(0, 0, -6), Root_Common.NPC_Menus.SkillPointReset);
        Trigger("NPC_EventDungeon", e + V(8, 0, 8), Vec3_gate).AddComponent<NPC_EventDungeon>();
    }

    /* 층 : 뒤 게이트 - 입구 - 적 구역 - 상자 - 함정(길 왼쪽 4) - 가운데 구역(잠긴 방) - 금화 상자 - 출구 - 앞 게이트 */
    static void Level(Floor f)
    {
        Vector3 e = f.Vec3_enter, d = f.Vec3_finish - e;
        // Zeroing y keeps the road flat when entry and finish heights differ, so every offset
        // along d stays at the entrance height.
        d.y = 0;
        // For cave1, enter (13,0,-1) and finish (200,0,-10) give d = (187,0,-9), a length of about
        // 187.2, and d normalized to about (0.999,0,-0.048).
        float f_length = d.magnitude;
        d = d.normalized;

        // Back gate 5 behind the entrance, first area 12 ahead, big box 20 ahead. With the cave1
        // numbers, the middle area lands about 93.6 ahead and the chest about 103.6 ahead.
        Gate("GateWay_Back", e - d * 5, f.Back);
        Area("SpawnArea", e + d * 12, d, f.EClass, false, f.Area_1);
        // Gold minimum is 50 times the class's integer value; ItemBox doubles it for the maximum.
        ItemBox("ItemBox_Big", e + d * 20, FixItemBox.ItemBoxType.ItemBox_Big_1, 50 * (int)f.EClass);
        // V(-d.z, 0, d.x) turns d a quarter turn in the ground plane. For d = (1,0,0) it gives
        // (0,0,1), the +Z stick-left side, so the trap sits 4 left of the road, 26 ahead.
        Trap(e + d * 26 + V(-d.z, 0, d.x) * 4);
        Area(f.is_lockedRoom ? "LockedRoom" : "SpawnArea_2", e + d * (f_length / 2), d, f.EClass, f.is_lockedRoom, f.Area_2);
        ItemBox("ItemBox_Chest", e + d * (f_length / 2 + 10), FixItemBox.ItemBoxType.ItemBox_Chest_1, 50 * (int)f.EClass);
        // The next gate is 5 past the finish point, beyond the road's end.
        Gate("GateWay_Next", f.Vec3_finish + d * 5, f.Next);
    }

    /* 동굴 보스 : 입구 앞 보스 방에 들어서면 풀의 기사가 나온다 */
    static void CaveBoss()
    {
        Vector3 e = V(14, 0, 0);
        // The scene is laid out along +X from the entrance: back gate at -5, room trigger at +10,
        // knight spawn call at +22, next gate at +40.
        Gate("GateWay_Back", e - Vec3_X * 5, Scn.Level_0_4_cave_Finish);
        GameObject g = Trigger("BossRoom", e + Vec3_X * 10, Vec3_area);
        g.AddComponent<Enemy_SpawnArea>();
        // The spawn call is a child of the room trigger, as Area places its calls under its own
        // spawn area.
        Call(g, e + Vec3_X * 22, Kind.Enemy_BossKnight, Cls.EClass_Easy, 3);
        Gate("GateWay_Next", e + Vec3_X * 40, Scn.Level_1_1_catacomb_Enter);
    }

    /* 지하묘지 보스 : 소환사는 씬에 있고, 트리거가 웨이브를 시작한다 */
    static void CatacombBoss()
    {
        // The boss stands 24 ahead on X, and the trigger that starts the waves is 10 ahead.
        Vector3 e = V(12.98f, 1.86f, 0), b = e + Vec3_X * 24;
        Gate("GateWay_Back", e - Vec3_X * 5, Scn.Level_1_4_catacomb_Finish);

        GameObject g = Boss("Boss_Summoner", b);
        Enemy_Boss_summoner s = g.AddComponent<Enemy_Boss_summoner>();
        s.EClass_Type = Cls.EClass_Easy;
        // Body adds the renderer child under the boss and returns that child's ExplosionLimit.
        s.CS_explosion = Body(g);
        Build.Obj("Summoner", g, "Enemy_BossSummoner");
        // Four groups of 16 points each, at (-8,0,±6) and (6,0,±6) from the boss, each laid out as
        // a 4 x 4 grid.
        s.Trans_spawnPart1 = Points("SpawnPart1", g, V(-8, 0, 6), 16);
        s.Trans_spawnPart2 = Points("SpawnPart2", g, V(-8, 0, -6), 16);
        s.Trans_spawnPart3 = Points("SpawnPart3", g, V(6, 0, 6), 16);
        s.Trans_spawnPart4 = Points("SpawnPart4", g, V(6, 0, -6), 16);

        // The trigger is tagged SpawnArea and holds a reference to the summoner, linking the
        // trigger to the boss built above.
        Trigger("BossTrigger", e + Vec3_X * 10, Vec3_area, "SpawnArea").AddComponent<Enemy_Boss_summoner_spawn>().CS_spawnBoss = s;
        Gate("GateWay_Next", e + Vec3_X * 40, Scn.Level_2_1_dungeon_Enter);
    }

    /* 던전 보스 : 부하 웨이브(잠긴 문) 다음 보스 트리거, 보스는 보스 방의 점들 사이를 옮겨 다닌다 */
    static void DungeonBoss()
    {
        // Along X: sub-enemy trigger at +8, boss trigger at +16, boss at +28, town gate at +45.
        Vector3 e = V(11.57f, 1, 0), b = e + Vec3_X * 28;
        Gate("GateWay_Back", e - Vec3_X * 5, Scn.Level_2_4_dungeon_Finish);

        GameObject sub = Trigger("SubEnemy", e + Vec3_X * 8, Vec3_area, "SpawnArea");
        Enemy_Boss_Last_subEnemy se = sub.AddComponent<Enemy_Boss_Last_subEnemy>();
        // The door is 6 further along X in the trigger's local space.
        se.GObj_lockDoor = Build.Obj("Door", sub, Vec3_X * 6);
        // Three waves, so Trans_spawnArea gets three entries, one per wave object.
        Kind[][] waves = { K(Kind.Enemy_Orc_TypeA, Kind.Enemy_Skull_Archar), K(Kind.Enemy_Orc_TypeB, Kind.Enemy_Skull_Mage), K(Kind.Enemy_Orc_Mage, Kind.Enemy_Mummy, Kind.Enemy_Orc_TypeB_Axe) };
        se.Trans_spawnArea = new Transform[waves.Length];
        for (int i = 0; i < waves.Length; i++)
        {
            GameObject w = Build.Obj("Wave_" + (i + 1), sub);
            se.Trans_spawnArea[i] = w.transform;
            for (int k = 0; k < waves[i].Length; k++)
                Call(w, sub.transform.position + V(4, 0, (k - 1) * 3 + i), waves[i][k], Cls.EClass_Normal, 2);
        }

        GameObject g = Boss("Boss_Last", b);
        g.AddComponent<NavMeshAgent>();
        Enemy_Boss_Last l = g.AddComponent<Enemy_Boss_Last>();
        l.SpawnType = Kind.Enemy_BossLast;
        l.EClass_Type = Cls.EClass_Easy;
        l.f_moveSpeed = 3;
        l.CS_explosion = Body(g);
        l.Trans_attackPoint = Build.Obj("AttackPoint", g, V(0, 1, 1)).transform;
        // With a null parent the eight-point grid is a root object at world position b, so it does
        // not follow the boss's transform.
        l.Trans_spawnBossRoom = Points("BossRoom", null, b, 8);

        Trigger("BossTrigger", e + Vec3_X * 16, Vec3_area, "SpawnArea").AddComponent<Enemy_Boss_Last_spawn>().CS_spawnBoss = l;
        Gate("GateWay_Town", e + Vec3_X * 45, Scn.Home_Town);
    }

    /* 이벤트 던전 : 시작점 앞(스틱 위 20)이 가운데(4번)인 3 x 3 구역, 구역마다 스폰 점 15 개 */
    static void Tomb()
    {
        Vector3 e = V(-4.29f, 17, 0.16f);
        // The wave center is 20 ahead on X and the town gate 25 behind.
        GameObject g = Build.Obj("WaveCenter", null, e + Vec3_X * 20, "Enemy_BossSummoner");
        EventDungeon ed = g.AddComponent<EventDungeon>();
        ed.Trans_SpawnAreas = new Transform[9];
        for (int i = 0; i < 9; i++)
            ed.Trans_SpawnAreas[i] = Points("Area_" + i, g, V((i % 3 - 1) * 12, 0, (i / 3 - 1) * 12), 15);
        Gate("GateWay_Town", e - Vec3_X * 25, Scn.Home_Town);
    }

    #region 종류별 빌더

    static GameObject Trigger(string name, Vector3 pos, Vector3 size, string tag = null)
    {
        // Each trigger is a root object; Build.Box makes the collider a trigger by default.
        GameObject g = Build.Obj(name, null, pos, tag);
        Build.Box(g, size);
        return g;
    }

    static void Gate(string name, Vector3 pos, Scn next)
    {
        Trigger(name, pos, Vec3_gate).AddComponent<GateWay>().nextScene = next;
    }

    static void Npc(string name, Vector3 pos, Root_Common.NPC_Menus menu)
    {
        Trigger(name, pos, Vec3_gate).AddComponent<NPC_Menu>().Menus = menu;
    }

    /* 적 구역 : 자식 Enemy_SpawnCall 들이 길 앞쪽에 나란히, 잠긴 방이면 문(Door) */
    static void Area(string name, Vector3 pos, Vector3 dir, Cls eclass, bool is_locked, Kind[] kinds)
    {
        GameObject g = Trigger(name, pos, Vec3_area);
        Enemy_SpawnArea a = g.AddComponent<Enemy_SpawnArea>();
        // dir * 6 is local to the area, so the door sits 6 further along the road.
        if (is_locked) a.GObj_door = Build.Obj("Door", g, dir * 6);
        Vector3 side = V(-dir.z, 0, dir.x);
        for (int i = 0; i < kinds.Length; i++)
            Call(g, pos + dir * 3 + side * (i - 1) * 2, kinds[i], eclass, 2);
    }

    static void Call(GameObject parent, Vector3 pos, Kind kind, Cls eclass, float f_speed)
    {
        GameObject g = Build.Obj(kind.ToString(), parent);
        // Setting the world position after parenting overrides the zero local position that
        // Build.Obj gives.
        g.transform.position = pos;
        Enemy_SpawnCall c = g.AddComponent<Enemy_SpawnCall>();
        c.Spawn_EnemyList = kind;
        c.Spawn_EnemyClass = eclass;
        c.f_setSpeed = f_speed;
    }

    /* 고정 상자 : Big 은 아이템, Chest 는 금화 */
    static void ItemBox(string name, Vector3 pos, FixItemBox.ItemBoxType type, int i_gold)
    {
        GameObject g = Trigger(name, pos, Vec3_small);
        g.AddComponent<Animator>();
        FixItemBox b = g.AddComponent<FixItemBox>();
        b._type = type;
        b.i_getGoldMin = i_gold;
        // Gold ranges from i_gold to twice it; 100 gives 100 to 200.
        b.i_getGoldMax = i_gold * 2;
        b.is_check_itemPercent_Fix = true;
        // Any type other than the big box becomes an all-gold box and skips the item odds below.
        if (type != FixItemBox.ItemBoxType.ItemBox_Big_1) { b.i_itemPercent_Gold = 100; return; }
        b.i_itemPercent_Item = 100;
        // Item kind odds sum to 100 (40 + 40 + 20), and grade odds sum to 100 (85 + 12 + 3).
        b.i_itemPercent_Ring = 40;      b.i_itemPercent_Staff = 40;     b.i_itemPercent_Amulet = 20;
        b.i_itemPercent_Normal = 85;    b.i_itemPercent_Rare = 12;      b.i_itemPercent_Epic = 3;
    }

    /* 상하 함정 : 애니메이션 길이만큼 쉬었다 다시 찌른다 */
    static void Trap(Vector3 pos)
    {
        GameObject g = Trigger("Trap_UpDown", pos, Vec3_small);
        // A one-second clip with no events and loop off.
        g.AddComponent<Animation>().clip = Build.Clip("trap_updown", 1.0f, false);
        g.AddComponent<Enemy_Trap>();
    }

    /* 씬에 놓인 보스 몸체 : 스킬이 맞는 Enemy 태그 트리거와 애니메이터 */
    static GameObject Boss(string name, Vector3 pos)
    {
        // Tagged Enemy, with the body-sized 2 x 4 x 2 trigger and an Animator.
        GameObject g = Trigger(name, pos, Vec3_body, "Enemy");
        g.AddComponent<Animator>();
        return g;
    }

    static ExplosionLimit Body(GameObject boss)
    {
        GameObject g = Build.Obj("Body", boss);
        // The material is named after the boss object.
        g.AddComponent<SkinnedMeshRenderer>().sharedMaterial = Build.Mat(boss.name);
        return g.AddComponent<ExplosionLimit>();
    }

    /* 스폰 점 묶음 : 4 줄 격자, 2 간격 */
    static Transform Points(string name, GameObject parent, Vector3 pos, int i_count)
    {
        // With a null parent, pos is a world position; otherwise it is local to the parent.
        GameObject g = Build.Obj(name, parent, pos);
        for (int i = 0; i < i_count; i++)
            Build.Obj("Point_" + i, g, V((i % 4 - 1.5f) * 2, 0, (i / 4 - 1.5f) * 2));
        return g.transform;
    }

    #endregion
}

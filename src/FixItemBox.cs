/*
 * A stage-fixed treasure chest. Its content is rolled once in Awake through TEST_Call, using
 * weights that pick gold, potion or wear item, and for items also a type and a grade. The first
 * player contact disables the collider and plays the open animation. One second later it scatters
 * gold pickups, grants one potion, or spawns a DropItemBox. Order reuses the same component as a
 * pooled boss drop box: it reopens the chest, forces a wear item, rolls the type and a grade with
 * weights set by the box tier, and returns the object to the pool once the item box is spawned.
 * Inspector weights are kept only when is_check_itemPercent_Fix is set; otherwise ItemPercent_Init
 * replaces them.
 */
using UnityEngine;
using System.Collections;

public class FixItemBox : Root_Common {

    //--- FixItemBox :: 스테이지 고정형 아이템 상자

    private Animator Anim_this;
    private BoxCollider Collider_this;

    private Transform Trans_this;
    private SpawnManager CS_spawnManager;
    private SoundManger CS_soundManager;

    /// <summary>
    /// The twelve values form three groups of four, which Init maps to animator f_type 0, 1 and 2.
    /// </summary>
    public enum ItemBoxType  { ItemBox_Chest_1, ItemBox_Chest_2, ItemBox_Chest_3, ItemBox_Chest_4, ItemBox_Small_1, ItemBox_Small_2, ItemBox_Small_3, ItemBox_Small_4, ItemBox_Big_1, ItemBox_Big_2, ItemBox_Big_3, ItemBox_Big_4 }
    public ItemBoxType _type;

    public bool is_check_itemPercent_Fix;
    public int i_itemPercent_Gold;
    public int i_itemPercent_Potion;
    public int i_itemPercent_Item;
    public int i_itemPercent_Ring;
    public int i_itemPercent_Staff;
    public int i_itemPercent_Amulet;
    public int i_itemPercent_Normal;
    public int i_itemPercent_Rare;
    public int i_itemPercent_Epic;
    /// <summary>
    /// Gold bounds passed to iRand when the chest holds gold; ItemPercent_Init does not set them.
    /// </summary>
    public int i_getGoldMin;
    public int i_getGoldMax;

    /// <summary>
    /// Roll counters: TEST_Call loops until i_temp_testCount reaches the max, which it sets to 1.
    /// </summary>
    private int i_temp_testCount;
    private int i_temp_testCountMax;
    public int i_tempTotal_Kind;
    public int i_tempTotal_Grade;
    public int i_tempTotal_Type;

    //--- 결과 참조 값 :: 테스트 확인용
    private int[] i_itemKind_Percent;
    /// <summary>
    /// Weight arrays copied from the fields in Awake; the roll functions read these arrays, not the
    /// fields.
    /// </summary>
    private int[] i_itemType_Percent;
    private int[] i_itemGrade_Percent;
    /// <summary>
    /// Tallies of each result: each roll increments one slot, with i_itemTypeGrade indexed as
    /// [type, grade].
    /// </summary>
    public int[] i_itemKind;
    public int[] i_itemType;
    private int[, ] i_itemTypeGrade;

    //--- 아이템 타입별 등급
    private int i_getItem_Kind;
    /// <summary>
    /// Cast to ItemType_WearItem in Setting_Item, so 0 to 2 follow the ring, staff, amulet weight
    /// order.
    /// </summary>
    private int i_getItem_Type;
    /// <summary>
    /// Cast directly to ItemGrade when spawning, in the normal, rare, epic weight order.
    /// </summary>
    private int i_getItem_Grade;

    /// <summary>
    /// True only after Order, and it decides whether Setting_Item returns this object to the pool.
    /// </summary>
    private bool is_dropBox;
    private SpawnList item_dropType;

    void Awake()
    {
        is_dropBox = false;

        Trans_this = transform;

        if (!is_check_itemPercent_Fix)
        {
            // Must run before the arrays below copy the weights.
            ItemPercent_Init();
        }
        if (Anim_this == null)
        {
            Anim_this = GetComponent<Animator>();
        }
        if (Collider_this == null)
        {
            Collider_this = GetComponent<BoxCollider>();
        }

        //--- 참조 값 배열
        i_itemKind_Percent = new int[3];
        i_itemKind_Percent[0] = i_itemPercent_Gold;
        i_itemKind_Percent[1] = i_itemPercent_Potion;
        i_itemKind_Percent[2] = i_itemPercent_Item;

        i_itemType_Percent = new int[3];
        i_itemType_Percent[0] = i_itemPercent_Ring;
        i_itemType_Percent[1] = i_itemPercent_Staff;
        i_itemType_Percent[2] = i_itemPercent_Amulet;

        i_itemGrade_Percent = new int[3];
        i_itemGrade_Percent[0] = i_itemPercent_Normal;
        i_itemGrade_Percent[1] = i_itemPercent_Rare;
        i_itemGrade_Percent[2] = i_itemPercent_Epic;

        // Init runs last because the coroutine it starts rolls at once, before its first yield,
        // and reads the arrays and counters set up here.
        Init();
    }

    /// <summary>
    /// The managers are resolved in Start and used only when content is delivered.
    /// </summary>
    void Start()
    {
        if (CS_spawnManager == null)
        {
            CS_spawnManager = GameObject.FindWithTag("SpawnCenter").GetComponent<SpawnManager>();
        }
        if (CS_soundManager == null)
        {
            CS_soundManager = GameObject.FindWithTag("SoundCenter").GetComponent<SoundManger>();
        }
    }

    private void Init()
    {
        int i_boxType = 0;

        switch (_type)
        {
            case ItemBoxType.ItemBox_Chest_1:
            case ItemBoxType.ItemBox_Chest_2:
            case ItemBoxType.ItemBox_Chest_3:
            case ItemBoxType.ItemBox_Chest_4:
                i_boxType = 0;
                break;
            case ItemBoxType.ItemBox_Small_1:
            case ItemBoxType.ItemBox_Small_2:
            case ItemBoxType.ItemBox_Small_3:
            case ItemBoxType.ItemBox_Small_4:
                i_boxType = 1;
                break;
            case ItemBoxType.ItemBox_Big_1:
            case ItemBoxType.ItemBox_Big_2:
            case ItemBoxType.ItemBox_Big_3:
            case ItemBoxType.ItemBox_Big_4:
                i_boxType = 2;
                break;
            // An unmatched type keeps f_type 0.
            default:
                break;
        }

        #region ::: TEST :::

        // The content roll happens here, once per Awake.
        StartCoroutine(TEST_Call());

        #endregion

        Anim_this.SetFloat("f_type", i_boxType);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player_"))
        {
            // Disabling the collider limits delivery to the first contact; only Order turns it
            // back on.
            if (Collider_this.enabled)
            {
                Collider_this.enabled = false;
            }
            
            if(!Anim_this.GetBool("is_open"))
            {
                Anim_this.SetBool("is_open", true);
            }
            
            StartCoroutine(Get_ItemDelay());
        }
    }

    IEnumerator Get_ItemDelay()
    {
        // Content is delivered one second after contact.
        yield return new WaitForSeconds(1.0f);

        // Kind 0 is gold, 1 is potion and 2 is wear item, matching the order of the kind weights.
        if (i_getItem_Kind == 0)
        {
            int _i_getGold = iRand(i_getGoldMin, i_getGoldMax);
            Setting_ItemGold(_i_getGold);
        }
        else if (i_getItem_Kind == 1)
        {
            //--- 포션 : HP 또는 MP 하나
            CS_soundManager.SoundCenter(AudioStateType.Effect_DropItem);
            // UIManager is looked up by tag on each potion. iRand(2) == 0 picks an HP potion and
            // anything else an MP potion, with an amount of 1.
            GameObject.FindWithTag("UIManager").GetComponent<UIManager>().PotionCenter(true, iRand(2) == 0 ? UIUpdateType.HP : UIUpdateType.MP, 1);
        }
        else if (i_getItem_Kind == 2)
        {
            Setting_Item();
        }
    }

    /// <summary>
    /// Offsets the chest position by up to 2 units on x and z and keeps its height.
    /// </summary>
    private Vector3 RandomPos()
    {
        float f_valueX = fRand(-2.0f, 2.0f);
        float f_valueZ = fRand(-2.0f, 2.0f);
        Vector3 _pos = XZ(Trans_this.position.x + f_valueX, Trans_this.position.z + f_valueZ) + Y(Trans_this.position.y);

        return _pos;
    }

    private void Setting_ItemGold(int i_goldValue)
    {
        int _count = iRand(5, 10);

        #region ::: 사운드 :::

        CS_soundManager.SoundCenter(AudioStateType.Effect_DropGold);

        #endregion
        
        for (int i = 0; i < _count; i++)
        {
            // Each pickup gets the rounded share, so the total can differ from the rolled value.
            // For example, 100 gold over 7 pickups gives 14 each, 98 in all.
            CS_spawnManager.Spawn_Gold(SpawnList.Gold, Mathf.RoundToInt((float)i_goldValue / _count), RandomPos());
        }
    }

    private void Setting_Item()
    {
        ItemType _itemType = ItemType.Item_RING;

        // A value outside the three cases keeps the ring default.
        switch ((ItemType_WearItem)i_getItem_Type)
        {
            case ItemType_WearItem.Item_RING:
                _itemType = ItemType.Item_RING;
                break;

            case ItemType_WearItem.Item_STAFF:
                _itemType = ItemType.Item_STAFF;
                break;

            case ItemType_WearItem.Item_AMULET:
                _itemType = ItemType.Item_AMULET;
                break;
        }
        
        #region ::: 사운드 :::

        CS_soundManager.SoundCenter(AudioStateType.Effect_DropItem);

        #endregion
        
        CS_spawnManager.Spawn_ItemBox(SpawnList.DropItemBox, RandomPos(), _itemType, (ItemGrade)i_getItem_Grade);

        #region ::: 보스 드롭 상자의 경우 재활용 :::

        // A stage chest stays in place after opening. Only a box set up by Order is returned to
        // the pool, under the spawn type Order received.
        if (is_dropBox)
        {
            is_dropBox = false;
            CS_spawnManager.RestItem(item_dropType, gameObject);
        }

        #endregion
    }

    #region ::: FOR TEST CODE :::

    private IEnumerator TEST_Call()
    {
        i_temp_testCountMax = 1;

        // Totals bound the rolls; with default weights each is 100.
        i_tempTotal_Kind = i_itemPercent_Gold + i_itemPercent_Potion + i_itemPercent_Item;
        i_tempTotal_Grade = i_itemPercent_Normal + i_itemPercent_Rare + i_itemPercent_Epic;
        i_tempTotal_Type = i_itemPercent_Ring + i_itemPercent_Staff + i_itemPercent_Amulet;

        i_itemKind = new int[3];
        i_itemType = new int[3];
        i_itemTypeGrade = new int[3, 3];

        i_temp_testCount = 0;

        while (i_temp_testCount < i_temp_testCountMax)
        {
            i_getItem_Kind = GPICheck(iRand(i_tempTotal_Kind));

            // Gold and potion rolls leave the type and grade from any earlier roll.
            if (i_getItem_Kind == 2)
            {
                i_getItem_Type = ItemTypeCheck(iRand(i_tempTotal_Type));
                i_getItem_Grade = GradeCheck(i_getItem_Type, iRand(i_tempTotal_Grade));
            }

            yield return null;
            i_temp_testCount++;
        }

        yield return null;
    }

    /// <summary>
    /// Walks the cumulative weights. With 80/15/5, a roll of 90 passes gold (90 &gt; 80), becomes
    /// 10, and lands on potion since 10 ≤ 15. A roll equal to a bound stays in that slot. A roll
    /// above the total falls back to index 2.
    /// </summary>
    private int GPICheck(int i_num)
    {
        for (int i = 0; i < 3; i++)
        {
            if (i_num <= i_itemKind_Percent[i])
            {
                i_itemKind[i]++;
                return i;
            }

            i_num -= i_itemKind_Percent[i];
        }

        return 2;
    }

    /// <summary>
    /// Uses the same walk as GPICheck, with grade weights shared by all item types; the result is
    /// tallied under the given type.
    /// </summary>
    private int GradeCheck(int i_itemIndex, int i_num)
    {
        for (int i = 0; i < 3; i++)
        {
            if (i_num <= i_itemGrade_Percent[i])
            {
                i_itemTypeGrade[i_itemIndex, i]++;
                return i;
            }

            i_num -= i_itemGrade_Percent[i];
        }

        return 2;
    }

    /// <summary>
    /// Uses the same cumulative walk over ring, staff and amulet weights.
    /// </summary>
    private int ItemTypeCheck(int i_num)
    {
        for (int i = 0; i < 3; i++)
        {
            if (i_num <= i_itemType_Percent[i])
            {
                i_itemType[i]++;
                return i;
            }

            i_num -= i_itemType_Percent[i];
        }

        return 2;
    }

    #endregion

    /// <summary>
    /// Each default group sums to 100.
    /// </summary>
    private void ItemPercent_Init()
    {
        i_itemPercent_Gold = 80;
        i_itemPercent_Potion = 15;
        i_itemPercent_Item = 5;

        i_itemPercent_Ring = 40;
        i_itemPercent_Staff = 40;
        i_itemPercent_Amulet = 20;

        i_itemPercent_Normal = 85;
        i_itemPercent_Rare = 12;
        i_itemPercent_Epic = 3;
    }

    #region ::: BOSS SETTING :::

    /// <summary>
    /// Turns this instance into a boss drop box. It moves the chest, shows the big chest,
    /// re-enables the collider, closes the animation and forces a wear item. Type weights are reset
    /// to 40/40/20 and a type is rolled, then the grade is chosen by tier. The grade weight fields
    /// are overwritten and stay changed on this instance.
    /// </summary>
    public void Order(SpawnList _boxType, Vector3 Vec3_pos)
    {
        is_dropBox = true;

        transform.position = Vec3_pos;
        Anim_this.SetFloat("f_type", 2);
        Collider_this.enabled = true;
        Anim_this.SetBool("is_open", false);

        i_getItem_Kind = 2;

        i_itemPercent_Ring = 40;
        i_itemPercent_Staff = 40;
        i_itemPercent_Amulet = 20;

        // The array must be refreshed here because ItemTypeCheck reads it rather than the fields.
        i_itemType_Percent[0] = i_itemPercent_Ring;
        i_itemType_Percent[1] = i_itemPercent_Staff;
        i_itemType_Percent[2] = i_itemPercent_Amulet;

        i_tempTotal_Type = i_itemPercent_Ring + i_itemPercent_Staff + i_itemPercent_Amulet;
        i_getItem_Type = ItemTypeCheck(iRand(i_tempTotal_Type));

        item_dropType = _boxType;
        
        // A spawn type other than the three boss tiers keeps the grade from the previous roll.
        switch (item_dropType)
        {
            case SpawnList.BossDropItemBox_Normal:
                i_itemPercent_Normal = 90;
                i_itemPercent_Rare = 10;
                i_itemPercent_Epic = 0;
                i_tempTotal_Grade = i_itemPercent_Normal + i_itemPercent_Rare + i_itemPercent_Epic;
                Set_BossDropItemBox_Normal();
                break;
            case SpawnList.BossDropItemBox_Rare:
                i_itemPercent_Normal = 0;
                i_itemPercent_Rare = 90;
                i_itemPercent_Epic = 10;
                i_tempTotal_Grade = i_itemPercent_Normal + i_itemPercent_Rare + i_itemPercent_Epic;
                Set_BossDropItemBox_Rare();
                break;
            case SpawnList.BossDropItemBox_Epic:
                i_itemPercent_Normal = 0;
                i_itemPercent_Rare = 0;
                i_itemPercent_Epic = 100;
                i_tempTotal_Grade = i_itemPercent_Normal + i_itemPercent_Rare + i_itemPercent_Epic;
                Set_BossDropItemBox_Epic();
                break;
        }
    }

    /// <summary>
    /// A roll up to 90 gives Normal and anything above gives Rare, e.g. 95 gives Rare. This path
    /// does not tally grades.
    /// </summary>
    private void Set_BossDropItemBox_Normal()
    {
        //--- 보스 몬스터 드롭상자 - Normal [90 / 10 / 0]

        int i_checkValue = iRand(i_tempTotal_Grade);

        if (i_checkValue <= i_itemPercent_Normal)
        {
            //--- ItemGrade_Normal
            i_getItem_Grade = 0;
        }
        else
        {
            //--- ItemGrade_Rare
            i_getItem_Grade = 1;
        }
    }

    /// <summary>
    /// Normal weight is 0 here, so the roll is compared with the Rare weight: up to 90 gives Rare,
    /// above gives Epic.
    /// </summary>
    private void Set_BossDropItemBox_Rare()
    {
        //--- 보스 몬스터 드롭상자 - Rare [0 / 90 / 10]

        int i_checkValue = iRand(i_tempTotal_Grade);

        if (i_checkValue <= i_itemPercent_Rare)
        {
            //--- ItemGrade_Rare
            i_getItem_Grade = 1;
        }
        else
        {
            //--- ItemGrade_Epic
            i_getItem_Grade = 2;
        }
    }

    /// <summary>
    /// The Epic tier needs no roll.
    /// </summary>
    private void Set_BossDropItemBox_Epic()
    {
        //--- 보스 몬스터 드롭상자 - Epic [0 / 0 / 100]
        //--- ItemGrade_Epic
        i_getItem_Grade = 2;
    }

    #endregion

}

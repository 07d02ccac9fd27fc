/*
 * Holds up to two timed ad buffs in slots 0 and 1, each lasting thirty minutes, and applies or
 * removes their effects through UIManager. Order picks a slot and ReOrder fills it, undoing the
 * replaced buff's effect first when both slots are full, then starts that slot's countdown. Each
 * countdown counts minutes in an outer loop and seconds in an inner one, then removes the effect
 * and hides the slot when done. Clicking the buff icon shows the active buffs and their remaining
 * time for a few seconds.
 */
using UnityEngine;
using System.Collections;

public class UseBuffManager : Root_Common
{

    /// <summary>
    /// Buff held by slot 0 and by slot 1; NULL means the slot is empty.
    /// </summary>
    public BuffList         Buff_no1 = BuffList.NULL;
    public BuffList         Buff_no2 = BuffList.NULL;

    UIManager               CS_uiManager;

    public UISprite         UI_buffTxt;

    public GameObject       GObj_buffViewWindow;

    public bool             is_buffListView;

    private GameObject[]    GObj_buffList;
    public UISprite[]       UI_buffList;
    public UILabel[]        UI_buffTime;

    public bool[]           is_use;

    /// <summary>
    /// Per slot, [slot,0] is the remaining minutes and [slot,1] the remaining seconds.
    /// </summary>
    public int[,]           i_buffTime;

    /// <summary>
    /// Frame time gathered per slot toward the next one-second tick.
    /// </summary>
    public float[]  f_bufftime;

    /// <summary>
    /// False targets slot 0 and true targets slot 1.
    /// </summary>
    public bool     is_orderType;

    SoundManger CS_soundManager;

    public void Awake()
    {
        if (UI_buffTxt == null)
        {
            UI_buffTxt = GetComponent<UISprite>();
        }
        UI_buffTxt.enabled = false;

        GObj_buffViewWindow.SetActive(false);

        is_use = new bool[2];
        is_use[0] = false;
        is_use[1] = false;

        GObj_buffList = new GameObject[2];
        GObj_buffList[0] = UI_buffList[0].transform.parent.gameObject;
        GObj_buffList[0].SetActive(false);
        GObj_buffList[1] = UI_buffList[1].transform.parent.gameObject;
        GObj_buffList[1].SetActive(false);

        i_buffTime = new int[2, 2];
        f_bufftime = new float[2];

        is_orderType = false;
    }
    public void Order(BuffList _selectType, string Str_name)
    {
        if (!UI_buffTxt.enabled)
        {
            UI_buffTxt.enabled = true;
        }
		if (CS_uiManager == null)
		{
		    CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
		}

        // When both slots are full, the target alternates, so successive buffs replace slot 0 and
        // slot 1 in turn; otherwise the first free slot is used.
        if (is_use[0] && is_use[1])
        {
            if (!is_orderType)
            {
                is_orderType = true;
            }
            else
            {
                is_orderType = false;
            }


        }
        else if (!is_use[0])
        {
            is_orderType = false;
        }
        else if(!is_use[1])
        {
            is_orderType = true;
        }

        ReOrder(_selectType, Str_name);
    }

    void ReOrder(BuffList _selectType, string Str_name)
    {
        int _buffSelectType = 0;

        if (is_orderType)
        {
            _buffSelectType = 1;
        }
        is_use[_buffSelectType] = true;


        // A buff is being replaced only when both slots hold one, so its effect is taken off
        // before the new buff is applied.
        if (Buff_no1 != BuffList.NULL && Buff_no2 != BuffList.NULL)
        {
            Buff_Init(_buffSelectType);
        }

        if (_buffSelectType == 0)
        {
            Buff_no1 = _selectType;
            BuffEffect(Buff_no1, 1);
        }
        else
        {
            Buff_no2 = _selectType;
            BuffEffect(Buff_no2, 1);
        }
        UI_buffList[_buffSelectType].spriteName = Str_name.ToString();


        // Resetting these values also restarts a countdown that is already running, since that
        // coroutine reads them.
        i_buffTime[_buffSelectType, 0] = 30;
        i_buffTime[_buffSelectType, 1] = 0;
        f_bufftime[_buffSelectType] = 0.0f;

        // An active slot object means its coroutine is already running, so no second one is
        // started.
        if (!GObj_buffList[_buffSelectType].activeSelf)
        {
            GObj_buffList[_buffSelectType].SetActive(is_use[_buffSelectType]);
            if (_buffSelectType == 0)
            {
                StartCoroutine(UseBuffTimer_no1());
            }
            else
            {
                StartCoroutine(UseBuffTimer_no2());
            }
        }
    }

    IEnumerator UseBuffTimer_no1()
    {
        while (is_use[0])
        {
            // Example: 30 minutes becomes 29 here, and the inner loop shows 29:59 down to 29:00
            // before returning; after the pass that starts at 0 minutes, 30 full minutes have
            // passed and the loop ends.
            i_buffTime[0, 0]--;
            yield return StartCoroutine(UseBuffTimer_no1_second());

            if (i_buffTime[0, 0] <= 0)
            {
                break;
            }
        }

        // Also reached when is_use[0] is cleared early, for example by DieEffect_BuffInit, so the
        // effect is removed in both cases.
        Buff_Init(0);
        Buff_no1 = BuffList.NULL;

        // The buff icon stays visible while the other slot is still running.
        if (!is_use[1])
        {
            UI_buffTxt.enabled = false;
        }

        if (is_use[0])
        {
            is_use[0] = false;
        }

        GObj_buffList[0].SetActive(is_use[0]);
    }

    IEnumerator UseBuffTimer_no1_second()
    {
        i_buffTime[0, 1] = 59;

        while (is_use[0])
        {
            if (is_buffListView)
            {
                UI_buffTime[0].text = string.Format("{0:D2} : {1:D2}", i_buffTime[0, 0], i_buffTime[0, 1]);
            }

            f_bufftime[0] += Time.deltaTime;
            yield return null;

            // Each tick zeroes the accumulator and takes one second off; going below zero ends the
            // minute.
            if (f_bufftime[0] >= 1.0f)
            {
                f_bufftime[0] = 0;
                i_buffTime[0, 1]--;
                if (i_buffTime[0, 1] < 0)
                {
                    i_buffTime[0, 1] = 0;
                    break;
                }
            }
        }
    }

    IEnumerator UseBuffTimer_no2()
    {
        while (is_use[1])
        {
            i_buffTime[1, 0]--;
            yield return StartCoroutine(UseBuffTimer_no2_second());

            if (i_buffTime[1, 0] <= 0)
            {
                break;
            }
        }

        Buff_Init(1);
        Buff_no2 = BuffList.NULL;

        if (!is_use[0])
        {
            UI_buffTxt.enabled = false;
        }
        if (is_use[1])
        {
            is_use[1] = false;
        }

        GObj_buffList[1].SetActive(is_use[1]);
    }

    IEnumerator UseBuffTimer_no2_second()
    {
        i_buffTime[1, 1] = 59;

        while (is_use[1])
        {
            if (is_buffListView)
            {
                UI_buffTime[1].text = string.Format("{0:D2} : {1:D2}", i_buffTime[1, 0], i_buffTime[1, 1]);
            }

            f_bufftime[1] += Time.deltaTime;
            yield return null;

            if (f_bufftime[1] >= 1.0f)
            {
                f_bufftime[1] = 0;
                i_buffTime[1, 1]--;
                if (i_buffTime[1, 1] < 0)
                {
                    i_buffTime[1, 1] = 0;
                    break;
                }
            }
        }
    }

    void OnClick()
    {
        // Ignored while the list is open, so only one viewer coroutine runs at a time.
        if (!is_buffListView)
        {
            is_buffListView = true;
            if (CS_soundManager == null)
            {
                CS_soundManager = GameObject.FindWithTag("SoundCenter").GetComponent<SoundManger>();
            }
            CS_soundManager.SoundCenter(AudioStateType.Effect_BtnClick);
            StartCoroutine(BuffListViwer());
        }
    }

    IEnumerator BuffListViwer()
    {
        GObj_buffViewWindow.SetActive(is_buffListView);

        float _f_time = 3.0f;

        // Closes after three seconds, or earlier once no buff is active and the icon has been
        // hidden.
        while (UI_buffTxt.enabled)
        {
            _f_time -= Time.deltaTime;
            yield return null;
            if (_f_time < 0.0f)
            {
                break;
            }
        }

        is_buffListView = false;

        GObj_buffViewWindow.SetActive(is_buffListView);
    }

    /// <summary>
    /// Only clears the flags; each running countdown notices on a later frame and then removes its
    /// own effect.
    /// </summary>
    public void DieEffect_BuffInit()
    {
        is_use[0] = false;
        is_use[1] = false;
    }

    void Buff_Init(int i_index)
    {
        if (i_index == 0)
        {
            BuffEffect(Buff_no1, -1);
        }
        else
        {
            BuffEffect(Buff_no2, -1);
        }
    }

    /// <summary>
    /// i_wearIndex is +1 to apply and -1 to remove, so Gold25 passes 0.05 to ItemOption_AddGold and
    /// later -0.05; types without a case, including NULL, do nothing.
    /// </summary>
    void BuffEffect(BuffList _type, int i_wearIndex)
    {
        switch (_type)
        {
            case BuffList.Gold25:
				CS_uiManager.ItemOption_AddGold((i_wearIndex * 0.05f));
                break;

            case BuffList.Gold100:
				CS_uiManager.ItemOption_AddGold((i_wearIndex * 0.2f));
                break;

            case BuffList.Exp25:
				CS_uiManager.ItemOption_AddEXP((i_wearIndex * 0.05f));
                break;

            case BuffList.Exp100:
				CS_uiManager.ItemOption_AddEXP((i_wearIndex * 0.2f));
                break;

            case BuffList.Life25:
				CS_uiManager.BuffOption_RecoverHp((i_wearIndex * 0.25f));
                break;

            case BuffList.Life100:
				CS_uiManager.BuffOption_RecoverHp((i_wearIndex * 1.0f));
                break;

            case BuffList.Mana25:
				CS_uiManager.BuffOption_RecoverMp((i_wearIndex * 0.25f));
                break;

            case BuffList.Mana100:
				CS_uiManager.BuffOption_RecoverMp((i_wearIndex * 1.0f));
                break;

            case BuffList.Rush10:
				CS_uiManager.ItemOption_Rush((i_wearIndex * 0.05f));
                break;

            case BuffList.Rush25:
				CS_uiManager.ItemOption_Rush((i_wearIndex * 0.1f));
                break;

        }

        return;
    }
}

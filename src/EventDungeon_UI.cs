/*
 * Runs the event dungeon HUD. Order(int) shows a wave banner and Order(bool) shows a success or
 * fail banner, each hidden by the timed ViwerAnimation. SpawnCount_Warning gets enemy counts and
 * moves between a normal state, a warning state (70 and above) and a dead state (100 and above).
 * Each transition starts a coroutine that pulses the count label's colour. The dead state also
 * starts a 30-second countdown. At zero, the countdown clears is_play, reports failure to
 * PlayerControl, shows the fail banner and sets ThisPlay false on the EventDungeon tagged
 * Enemy_BossSummoner. Setting Forcibly_End from outside stops the pulse and countdown coroutines,
 * which then reset the HUD with Set_init. The next wave Order clears the flag again.
 */
using UnityEngine;
using System.Collections;

public class EventDungeon_UI : MonoBehaviour {

    public GameObject GObj_Success;
    public GameObject GObj_Fail;

    public UILabel UI_waveLV;
    private GameObject GObj_waveLV;
    public UILabel UI_spawnEnemyCount;
    public UILabel UI_eventDungeon_Fail_TimeCount;

    public bool is_play;
    public PlayerControl CS_player;
    public UIManager CS_uiManager;

    /// <summary>
    /// Both thresholds are overwritten in Start, so inspector values have no effect.
    /// </summary>
    public int i_warningCount;  // 적이 70마리 이상이면 경고
    public int i_deadCount;     // 적이 100마리 이상이면 던전 파괴
    /// <summary>
    /// is_warning and is_dead also act as the loop conditions of the running pulse coroutines;
    /// clearing one ends its coroutine on the next frame.
    /// </summary>
    public bool is_warning;
    public bool is_dead;

    public bool is_forcibly_end;
    public bool Forcibly_End
    {
        get { return is_forcibly_end; }
        set { is_forcibly_end = value; }
    }

    void Start()
    {
        if (GObj_waveLV == null)
        {
            GObj_waveLV = UI_waveLV.gameObject;
        }

        i_warningCount = 70;
        i_deadCount = 100;
        // Start clears the forced-end flag and marks play active before Set_init.
        Forcibly_End = false;
        is_play = true;
        Set_init();
    }

    /// <summary>
    /// A full reset: hides the count and countdown labels, clears both states, marks play active
    /// again and then hides all banners through Init.
    /// </summary>
    public void Set_init()
    {
        is_warning = false;
        UI_spawnEnemyCount.enabled = is_warning;
        is_dead = false;
        UI_eventDungeon_Fail_TimeCount.enabled = is_dead;
        is_play = true;
        Init();
    }

    private void Init()
    {
        if (CS_player == null)
        {
            CS_player = GameObject.FindWithTag("Player_").GetComponent<PlayerControl>();
        }

        if (CS_uiManager == null)
        {
            CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
        }

        // Init hides banners only and leaves the warning and dead state untouched.
        GObj_Success.SetActive(false);
        GObj_Fail.SetActive(false);
        GObj_waveLV.SetActive(false);
    }

    public void Order(int i_waveLV)
    {
        // A new wave clears a forced end, so later enemy counts are processed again.
        if (Forcibly_End)
        {
            Forcibly_End = false;
        }

        GObj_Success.SetActive(false);
        GObj_Fail.SetActive(false);
            
        UI_waveLV.text = "" + i_waveLV;
        GObj_waveLV.SetActive(true); 
        
        // The wave banner stays for one second; result banners stay for two.
        StartCoroutine(ViwerAnimation(1.0f));
    }

    public void Order(bool is_success)
    {
        GObj_waveLV.SetActive(false);
        GObj_Success.SetActive(is_success);
        GObj_Fail.SetActive(!is_success);

        StartCoroutine(ViwerAnimation(2.0f));
    }

    /// <summary>
    /// Counts down with frame time, then resets. After a failed countdown has cleared is_play, it
    /// does a full Set_init, which re-enables play. Otherwise it only hides banners.
    /// </summary>
    IEnumerator ViwerAnimation(float f_time)
    {
        while (true)
        {
            f_time -= Time.deltaTime;

            if (f_time <= 0)
            {
                break;
            }

            yield return null;
        }

        if (!is_play)
        {
            Set_init();
        }
        else
        {
            Init();
        }
    }

    public void SpawnCount_Warning(int i_count)
    {
        // Counts are ignored after a failure or during a forced end; the label text is updated
        // before any state check.
        if (!is_play || Forcibly_End)
        {
            return;
        }

        UI_spawnEnemyCount.text = i_count.ToString();

        // A count of 0 matches none of the branches, so the current state is kept. For example, 50
        // ends warning and dead, 80 enters warning, and 120 enters dead.
        if (i_count > 0 && i_count < i_warningCount)
        {
            if (is_warning)
            {
                is_warning = false;
                UI_spawnEnemyCount.enabled = is_warning;
            }
            if (is_dead)
            {
                is_dead = false;
                UI_eventDungeon_Fail_TimeCount.enabled = is_dead;
            }
        }
        else if (i_count >= i_warningCount && i_count < i_deadCount)
        {
            // Dropping from dead back into the warning band hides the countdown. This ends the
            // dead loops, and warning is re-entered below.
            if (is_dead)
            {
                is_dead = false;
                UI_eventDungeon_Fail_TimeCount.enabled = is_dead;               
            }
            // The pulse coroutine starts only on the transition into warning, so repeated counts
            // in the band do not stack coroutines.
            if (!is_warning)
            {
                is_warning = true;
                UI_spawnEnemyCount.enabled = is_warning;
                StartCoroutine(EventDungeon_UI_Warning());
            }
        }
        else if (i_count >= i_deadCount)
        {
            if (is_warning)
            {
                // Clearing warning stops its pulse loop. The count label itself stays enabled
                // because the next block enables it for the dead state.
                is_warning = false;
            }
            if(!is_dead)
            {
                is_dead = true;
                UI_spawnEnemyCount.enabled = is_dead;
                UI_eventDungeon_Fail_TimeCount.enabled = is_dead;
                // Like the warning pulse, the dead pulse and its countdown start only on the
                // transition into the dead state.
                StartCoroutine(EventDungeon_UI_Dead());
            }
        }
    }

    private IEnumerator EventDungeon_UI_Warning()
    {
        Color _color = new Color(0xFF / 255.0f, 0xA4 / 255.0f, 0x00 / 255.0f, 0xFF / 255.0f);
        float _f_value = 0f;
        float _f_state = 1f;        

        while (is_warning)
        {
            if (Forcibly_End)
            {
                break;
            }

            // _f_value climbs by frame time and reverses direction at 0 or 1. One white-to-colour
            // sweep takes about a second and a full cycle about two. Color.Lerp clamps any small
            // overshoot.
            UI_spawnEnemyCount.color = Color.Lerp(Color.white, _color, _f_value);

            _f_value += _f_state * Time.deltaTime;

            if (_f_value >= 1.0f || _f_value <= 0)
            {
                _f_state *= -1f;
            }

            yield return null;
        }

        // A loop that ended because is_warning was cleared does nothing further; only a forced end
        // resets the HUD.
        if (Forcibly_End)
        {
            //--- 강제 종료
            Set_init();
        }
    }

    private IEnumerator EventDungeon_UI_Dead()
    {
        // The countdown runs as its own coroutine alongside this pulse and shares the is_dead and
        // Forcibly_End flags with it.
        StartCoroutine(EventDungeon_UI_Dead_Count());   // 카운트 다운이 종료 되면 미션은 실패 한다.

        float _f_value = 0f;
        float _f_state = 1f;    

        while (is_dead)
        {
            if (Forcibly_End)
            {
                break;
            }

            // Same back-and-forth sweep as the warning pulse, here between white and red.
            UI_spawnEnemyCount.color = Color.Lerp(Color.white, Color.red, _f_value);

            _f_value += _f_state * Time.deltaTime;

            if (_f_value >= 1.0f || _f_value <= 0)
            {
                _f_state *= -1f;
            }

            yield return null;
        }

        // As in the warning pulse, only a forced end resets the HUD here.
        if (Forcibly_End)
        {
            //--- 강제 종료
            Set_init();
        }
    }

    private IEnumerator EventDungeon_UI_Dead_Count()
    {
        // The fail countdown starts at 30 and drops by one per elapsed second.
        int i_limitCount = 30;

        UI_eventDungeon_Fail_TimeCount.text = i_limitCount.ToString();

        float f_time = 0f;
        
        while (is_dead)
        {
            if (Forcibly_End)
            {
                break;
            }

            f_time += Time.deltaTime;

            if (f_time >= 1.0f)
            {
                // Resetting to zero drops the frame-time overshoot, so each tick lasts slightly
                // more than one second.
                f_time = 0.0f;
                i_limitCount--;
                UI_eventDungeon_Fail_TimeCount.text = i_limitCount.ToString();

                if (i_limitCount <= 0)
                {
                    // Clearing is_play makes SpawnCount_Warning ignore counts from here on, and
                    // makes the result banner's ViwerAnimation perform a full Set_init.
                    is_play = false;
                    break;

                }
            }

            yield return null;
        }

        // Reached with is_play still true when the countdown ends because the count left the dead
        // band; then no failure is reported.
        if (!is_play)
        {
            UI_spawnEnemyCount.color = Color.red;
            CS_player.EventDungeonFail();
            //--- 이벤트 UI 연출 소환
            Order(false);
            GameObject.FindWithTag("Enemy_BossSummoner").GetComponent<EventDungeon>().ThisPlay = false;

        }
        
        if (Forcibly_End)
        {
            //--- 강제 종료
            Set_init();
        }
    }


}

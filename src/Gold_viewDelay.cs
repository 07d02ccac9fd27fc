/*
 * A pooled gold pickup. Order places it and stores the amount, then one second later Rest adds
 * that amount to the character's gold through UIManager and returns the object to the SpawnManager
 * pool as Gold.
 */
using UnityEngine;
using System.Collections;

public class Gold_viewDelay : Root_Common {

    //--- 딜레이 보여주기 :: Gold

    private SpawnManager CS_spawnMaster;
    private UIManager CS_uiManager;

    private GameObject GObj_this;

    private int i_myGold;

	void Start ()
    {
        if (CS_spawnMaster == null)
        {
            CS_spawnMaster = GameObject.FindWithTag("SpawnCenter").GetComponent<SpawnManager>();
        }
        if (CS_uiManager == null)
        {
            CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
        }
        if (GObj_this == null)
        {
            GObj_this = gameObject;
        }
	}
	
	/// <summary>
	/// Each call starts its own delay, and the amount is read when the delay ends.
	/// </summary>
	public void Order(int i_getGold, Vector3 Vec3_pos)
    {
        transform.position = Vec3_pos;
        i_myGold = i_getGold;
        StartCoroutine(Delay());
    }

    IEnumerator Delay()
    {
        yield return new WaitForSeconds(1.0f);
        Rest();
    }

    private void Rest()
    {
        if (CS_spawnMaster == null)
        {
            CS_spawnMaster = GameObject.FindWithTag("SpawnCenter").GetComponent<SpawnManager>();
        }

        // CS_uiManager is set only in Start, unlike the spawn manager, which Rest looks up again
        // here.
        CS_uiManager.Set_CharGold(i_myGold);
        CS_spawnMaster.RestItem(SpawnList.Gold, GObj_this);
    }

}

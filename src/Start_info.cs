/*
 * Creates the persistent game objects when none exist yet: if no object is tagged SuperManager,
 * each start and data prefab is instantiated and the new PlayerInfo loads its settings.
 */
using UnityEngine;

public class Start_info : Root_Common {

    public Transform[] Trans_starts;
    public Transform[] Trans_datas;

    private GameObject GObj_initCheck;

	// Use this for initialization
	void Awake () {
        GObj_initCheck = GameObject.FindWithTag("SuperManager");

        if (GObj_initCheck == null)
        {
            foreach (Transform Prefab in Trans_starts)
            {
                Instantiate(Prefab);
            }

            foreach (Transform _data in Trans_datas)
            {
                Instantiate(_data);
            }

            // Relies on one of the instantiated prefabs carrying the SuperManager tag.
            GameObject.FindWithTag("SuperManager").GetComponent<PlayerInfo>().Start_SettingData();
        }
	}
	
	
}

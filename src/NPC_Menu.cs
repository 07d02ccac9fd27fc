/*
 * Opens the NPC window for this object's Menus while a collider tagged "Player_" is inside its
 * trigger, and closes it when that collider leaves.
 */
using UnityEngine;

public class NPC_Menu : Root_Common {
	public NPC_Menus Menus;

	private UIManager CS_uiManager;

	private void Start() {
		
		if (CS_uiManager == null) {
			CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag ("Player_")) {
			CS_uiManager.UINPCWindow(Menus, true);
		}
	}

	void OnTriggerExit( Collider other )
	{
		if (other.CompareTag ("Player_")) {
			CS_uiManager.UINPCWindow(Menus, false);
		}
	}	

}

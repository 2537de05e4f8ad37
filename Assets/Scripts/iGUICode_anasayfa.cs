/*
 * Stores the last awakened instance statically so getInstance can return it, along with its iGUI
 * panel and root.
 */
using UnityEngine;
using iGUI;
using iGUI.ConfigClasses;

public class iGUICode_anasayfa : MonoBehaviour {
	
	[HideInInspector]
	public iGUIPanel panel1;
	[HideInInspector]
	public iGUIRoot root1;
	

	private static iGUICode_anasayfa instance;
	
	public static iGUICode_anasayfa getInstance() {
		return instance;
	}

	void Awake() {
		instance = this;
	}
}

/*
 * Stores the last awakened instance statically so getInstance can return it and its iGUI root.
 */
using UnityEngine;
using iGUI;
using iGUI.ConfigClasses;

public class iGUICode_giris : MonoBehaviour {
	
	[HideInInspector]
	public iGUIRoot root1;



	private static iGUICode_giris instance;
	
	public static iGUICode_giris getInstance() {
		return instance;
	}

	void Awake() {
		instance = this;
	}
}

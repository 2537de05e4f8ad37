/*
 * Custom iGUI container that takes a style from getCopyStyle when created and draws a box with its
 * rect and label before its items are drawn.
 */
using UnityEngine;
using iGUI;


public class iGUIMyContainer : iGUICustomContainer {
	
	public GUIStyle style;

	public override void onCreate() {
		base.onCreate();
		style = getCopyStyle("panel", "window");
	}
	
	protected override void beforeInitItems() {
	}

	protected override void afterInitItems() {
	}

	protected override void beforeDrawItems() {
		GUI.Box(rect, label, style);
	}

	protected override void afterDrawItems() {
	}
}

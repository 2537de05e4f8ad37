// Stand-in for the iGUI GUI asset, outside code that can't be had here: elements with a rect and a
// label, containers that create and draw their items, a root that drives them from OnGUI, and a
// panel that draws a box.
using System.Collections.Generic;
using UnityEngine;

namespace iGUI
{
	public class iGUIElement : MonoBehaviour
	{
		public Rect rect;
		public string label = "";

		public virtual void onCreate() { }

		public virtual void draw() { }

		// A copy of the skin's style of that name, else of the fallback.
		public GUIStyle getCopyStyle(string styleName, string fallbackStyleName)
		{
			return new GUIStyle(GUI.skin.FindStyle(styleName) ?? GUI.skin.FindStyle(fallbackStyleName));
		}
	}

	public class iGUIContainer : iGUIElement
	{
		public List<iGUIElement> items = new List<iGUIElement>();

		public override void onCreate()
		{
			foreach (var item in items)
				item.onCreate();
		}

		public override void draw()
		{
			foreach (var item in items)
				item.draw();
		}
	}

	// Creates its elements on its first OnGUI, then draws them every frame with its skin.
	public class iGUIRoot : iGUIContainer
	{
		public GUISkin skin;
		bool created;

		void OnGUI()
		{
			if (skin)
				GUI.skin = skin;
			if (!created)
			{
				created = true;
				onCreate();
			}
			draw();
		}
	}

	public class iGUIPanel : iGUIContainer
	{
		public override void draw()
		{
			GUI.Box(rect, label);
			base.draw();
		}
	}

	public abstract class iGUICustomContainer : iGUIContainer
	{
		public override void onCreate()
		{
			beforeInitItems();
			base.onCreate();
			afterInitItems();
		}

		public override void draw()
		{
			beforeDrawItems();
			base.draw();
			afterDrawItems();
		}

		protected abstract void beforeInitItems();
		protected abstract void afterInitItems();
		protected abstract void beforeDrawItems();
		protected abstract void afterDrawItems();
	}
}

// The game's screen code names this namespace; nothing in it is used.
namespace iGUI.ConfigClasses
{
	public class iGUIConfig { }
}

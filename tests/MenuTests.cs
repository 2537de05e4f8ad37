/*
 * Loads the menu, banner and start scenes and checks layout choice, touch handling, ad counting
 * and iGUI drawing order. Each test sets screen size, prefs and touches on the engine before or
 * between frames. It reads the results from components, the loaded scene name and the captured
 * console output.
 */
using iGUI;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Theory]
	[InlineData(480, true)]
	[InlineData(350, false)]
	public void PhoneMenuPicksTheLayoutByScreenHeight(int height, bool big)
	{
		// A height of 480 picks the buyuk layout, and 350 picks kucuk.
		Screen.height = height;
		Engine.Load("anasayfa");
		var menu = Find<telefonmenu>("telefonmenu");
		Engine.Step();
		Assert.Equal(big, menu.buyuk.active);
		Assert.Equal(!big, menu.kucuk.active);
	}

	[Fact]
	public void BannerCloseGoesHome()
	{
		Engine.Load("Banner");
		var close = Find<GUITexture>("kapat").pixelInset;
		Touch(close.x + 1, close.y + 1, 0);
		Assert.Equal("anasayfa", Application.loadedLevelName);
	}

	[Fact]
	public void BannerTouchOnTheDownloadButtonIsSkipped()
	{
		Engine.Load("Banner");
		var download = Find<GUITexture>("indir").pixelInset;
		// kapat is moved onto indir so that one touch falls inside both. The touch is skipped, so
		// the Banner scene stays loaded.
		Find<GUITexture>("kapat").pixelInset = download;
		Touch(download.x + 1, download.y + 1, 0);
		Assert.Equal("Banner", Application.loadedLevelName);
	}

	[Fact]
	public void BannerStaysCentredAtTheTop()
	{
		Screen.width = 1000;
		Engine.Load("Banner");
		Engine.Step();
		// Centred: x = (1000 − 310) / 2 = 345 for the 310-wide banner.
		Assert.Equal(new Rect(345, 410, 310, 50), Find<GUITexture>("banner").pixelInset);
	}

	[Theory]
	[InlineData(0, true)]
	[InlineData(2, false)]
	public void InterstitialOnlyOnItsCounts(int carpmacar, bool shown)
	{
		// Zero leaves the pref unset. The interstitial loads and shows in that case, but not for a
		// stored 2.
		if (carpmacar != 0)
			PlayerPrefs.SetInt("carpmacar", carpmacar);
		Engine.Load("anasayfa");
		Engine.Step();
		Assert.Equal(shown, Output.Contains("Interstitial loaded"));
		Assert.Equal(shown, Output.Contains("Interstitial shown"));
	}

	[Fact]
	public void ScreenCodesAreFoundAfterAwake()
	{
		Engine.Load("anasayfa");
		// getInstance is checked right after Load, so each screen's code must be registered by
		// then.
		Assert.Same(Find<iGUICode_anasayfa>("iGUI"), iGUICode_anasayfa.getInstance());
		Engine.Load("giris");
		Assert.Same(Find<iGUICode_giris>("iGUI"), iGUICode_giris.getInstance());
	}

	[Theory]
	[InlineData(true, "panel")]
	[InlineData(false, "window")]
	public void ContainerDrawsItsBoxBeforeItsItems(bool skinHasPanel, string style)
	{
		Engine.Load("anasayfa");
		if (!skinHasPanel)
			Find<iGUIRoot>("root1").skin = null;
		Engine.Step();
		var container = Find<iGUIMyContainer>("container1");
		// The container's box is drawn first, and panel1 is drawn after it.
		Assert.Equal(new Engine.Drawn("Box", container.rect, "Menu", style), Engine.drawn[0]);
		Assert.Equal(Find<iGUIPanel>("panel1").rect, Engine.drawn[1].rect);
	}

	[Fact]
	public void ClickMessageIsLogged()
	{
		Engine.Load("anasayfa");
		GameObject.Find("Button").SendMessage("OnClick");
		Assert.Contains("I was clicked!", Output);
	}
}

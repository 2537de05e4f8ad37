// The game's scenes, built in code with the values a designer would set in the editor (Unity's
// scene files are not written). Application.LoadLevel reaches them through Engine.BuildScene.
using iGUI;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Any name starting with "Level" builds the same level scene, so "Level_4" and "Level12" give
	/// the same result. Returning false makes Engine.Load report the scene as missing and leave it
	/// empty.
	/// </summary>
	public static bool Build(string name)
	{
		if (name.StartsWith("Level"))
			Level();
		else if (name == "anasayfa")
			Home();
		else if (name == "giris")
			Add<iGUICode_giris>("iGUI").root1 = Add<iGUIRoot>("root1");
		else if (name == "VehicleSelect")
			VehicleSelect();
		else if (name == "Banner")
			Banner();
		else if (name == "FreeCamera")
			FreeCamera();
		else if (name == "Loading")
			Add<LoadLevel>("LoadLevel");
		else
			return false;
		return true;
	}

	/// <summary>
	/// The new GameObject adds itself to Engine.objects, and AddComponent calls the component's
	/// Awake at once. The scene's objects therefore run in the order they are added here.
	/// </summary>
	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static void Level()
	{
		// The level lasts 30 seconds, with star thresholds of 20 and 10 for the same manager to
		// compare.
		var manager = Add<LevelManager>("LevelManager");
		manager.time = 30;
		manager.timeFor3Stars = 20;
		manager.timeFor2Stars = 10;
		manager.GUIGameControls = new GameObject("GUIGameControls");
		manager.GUIResults = new GameObject("GUIResults");
		// Inactive objects are skipped by GameObject.Find and by Engine's frame loop until they
		// are set active.
		manager.GUIResults.SetActive(false);
		manager.GUIButtonNextLevel = new GameObject("GUIButtonNextLevel");
		manager.TimerLabel = Add<GUIText>("TimerLabel");
		manager.TimerLabel.text = "30";
		manager.GUITask = Add<GUIText>("GUITask");
		manager.GUITask.text = "Park the truck";
		manager.starsResult = Add<GUITexture>("starsResult");
		manager.resultLabel = Add<GUIText>("resultLabel");
		manager.camionManejo = Add<CamionManejo>("Truck");
		var camera = Add<Camera>("Main Camera");
		// CameraTests expects the camera to stay at (0, 5, -10) when the follow target is null, so
		// this start point matters.
		camera.transform.position = new Vector3(0, 5, -10);
		var follow = camera.gameObject.AddComponent<SmoothFollow>();
		follow.target = manager.camionManejo.transform;
		// With full Horizontal input, the follow heading swings by this many degrees; a test sets
		// it to 90.
		follow.turnFromInput = 45;
		camera.gameObject.AddComponent<CameraFlickMove>();
	}

	static void Home()
	{
		var menu = Add<telefonmenu>("telefonmenu");
		menu.buyuk = new GameObject("buyuk");
		menu.kucuk = new GameObject("kucuk");
		Add<reklamiste>("reklamiste");
		Add<reklamgoster>("reklamgoster");
		var code = Add<iGUICode_anasayfa>("iGUI");
		code.root1 = Add<iGUIRoot>("root1");
		// The skin's custom style "panel" lets GUISkin.FindStyle("panel") find it, and the root
		// sets this skin before it draws.
		code.root1.skin = new GUISkin { name = "anasayfaSkin", customStyles = new[] { new GUIStyle { name = "panel" } } };
		var container = Add<iGUIMyContainer>("container1");
		container.rect = new Rect(200, 100, 400, 280);
		container.label = "Menu";
		code.panel1 = Add<iGUIPanel>("panel1");
		code.panel1.rect = new Rect(220, 140, 360, 220);
		// The panel sits inside the container, which sits in the root. The root's first OnGUI
		// creates them in that order, and it draws them on every frame.
		container.items.Add(code.panel1);
		code.root1.items.Add(container);
		Add<klick>("Button");
	}

	static void VehicleSelect()
	{
		Add<Camera>("Main Camera").transform.position = new Vector3(0, 2, -10);
		var select = Add<VehicleSelect>("VehicleSelect");
		// There are three choices, Car0 to Car2, and VehicleSelect gets them in that order.
		select.vehicles = new[] { new GameObject("Car0"), new GameObject("Car1"), new GameObject("Car2") };
		select.ressag = new Texture { name = "ressag" };
		select.ressol = new Texture { name = "ressol" };
		select.acept = new Texture { name = "acept" };
		select.back = new Texture { name = "back" };
	}

	static void Banner()
	{
		var banner = Add<GUITexture>("banner");
		banner.texture = new Texture { name = "banner" };
		banner.pixelInset = new Rect(0, 0, 310, 50);
		banner.gameObject.AddComponent<ORTALA>().texture = banner;
		var buttons = Add<tiklama>("tiklama");
		buttons.kapat = Add<GUITexture>("kapat");
		buttons.kapat.texture = new Texture { name = "kapat" };
		// In this stub, HitTest checks only pixelInset, so "kapat" answers points with x from 520
		// to under 550 and y from 425 to under 455.
		buttons.kapat.pixelInset = new Rect(520, 425, 30, 30);
		buttons.indir = Add<GUITexture>("indir");
		buttons.indir.texture = new Texture { name = "indir" };
		buttons.indir.pixelInset = new Rect(250, 415, 260, 40);
	}

	static void FreeCamera()
	{
		// Camera.main returns this camera, because it is the first active one added.
		var camera = Add<Camera>("MouseLookCamera");
		camera.transform.position = new Vector3(0, 200, 0);
		// The Rigidbody is there so MouseLook's rigidbody property finds one; a test checks that
		// freezeRotation gets set on it.
		camera.gameObject.AddComponent<Rigidbody>();
		camera.gameObject.AddComponent<MouseLookPlus>().cameraReference = camera;
		var cameraX = Add<Camera>("MouseLookCameraX");
		cameraX.transform.position = new Vector3(0, 200, 0);
		cameraX.gameObject.AddComponent<Rigidbody>();
		cameraX.gameObject.AddComponent<MouseLookPlusx>().cameraReference = cameraX;
	}
}

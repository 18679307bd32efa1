// The game's three scenes, built in code as the editor would build them: the scripts of src/ on
// their objects, with the public fields that Unity's serializer fills. Art is blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Scenes
{
	/// <summary>
	/// The index of each name is the scene's build index: Build dispatches on it, and
	/// Application.LoadLevel(string) turns a name back into an index through this array once the
	/// host has set it as Engine.SceneNames.
	/// </summary>
	public static readonly string[] Names = { "datenschutz", "menu", "main" };

	/// <summary>The method each slider's value change is wired to.</summary>
	public static Dictionary<GameObject, Action> Wired = new Dictionary<GameObject, Action>();

	/// <summary>
	/// Engine.LoadScene calls this with Engine.Building set, so SetActive here changes only
	/// activeSelf, and Awake and OnEnable run afterwards over all objects at once. Any index but 0
	/// or 1 builds the main scene.
	/// </summary>
	public static void Build(int index)
	{
		// The last scene's sliders were destroyed by the load, so their entries go, and the slide
		// command finds only this scene's wiring.
		Wired.Clear();
		if (index == 0)
			Datenschutz();
		else if (index == 1)
			Menu();
		else
			MainScene();
	}

	/// <summary>
	/// The GameObject constructor appends the object to Engine.Objects, and that order is the order
	/// in which the engine later wakes, starts, updates and draws the scripts.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		var o = new GameObject(name, parent);
		o.SetActive(active);
		return o;
	}

	static Text Label(string name, GameObject parent, string text)
	{
		var label = Obj(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static Text Translated(string name, GameObject parent, string key)
	{
		// The text starts as null; the key goes to the GetTranslatedString script on the same
		// object.
		var label = Label(name, parent, null);
		label.gameObject.AddComponent<GetTranslatedString>().getString = key;
		return label;
	}

	static GameObject Panel(string name, string key)
	{
		// The panel starts inactive, and its title child counts as inactive through it; a later
		// SetActive(true) on the panel wakes the scripts of both, since Engine.Activate takes
		// every object whose parent chain reaches the panel.
		var panel = Obj(name, null, false);
		Translated(name + "Titel", panel, key);
		return panel;
	}

	/// <summary>An object that takes touches.</summary>
	static GameObject Button(string name)
	{
		var button = Obj(name);
		button.tag = "Button";
		// Physics2D.Raycast hits only the Collider2D of the object a tap put under the pointer, so
		// without this component a tap on the object hits nothing.
		button.AddComponent<Collider2D>();
		return button;
	}

	/// <summary>
	/// Only a name is set; Show prints it in brackets for an enabled GUITexture.
	/// </summary>
	static Texture Art(string name) => new Texture { name = name };

	static void Datenschutz()
	{
		Label("Titel", null, "Datenschutz");
		// Built inactive, so its LoadingScreen script neither wakes nor starts at scene load;
		// DatenschutzScene receives a reference to it below.
		var loadingScreen = Obj("LoadingScreen", null, false);
		loadingScreen.AddComponent<LoadingScreen>();
		loadingScreen.AddComponent<Text>().text = "Lädt ...";
		var notice = Obj("Scrollview").AddComponent<Scrollview>();
		notice.schriftStyle = new GUIStyle();
		notice.longString = "Diese App zeigt Werbung. Dafür kann der Werbedienst Kennungen deines Geräts verarbeiten. "
			+ "Deine Einstellungen bleiben auf dem Gerät. Mehr dazu unter Details.";
		notice.executionWait = 0.5f;
		notice.KeepTopPixelSpace = 100;
		notice.KeepButtomPixelSpace = 200;
		Obj("DatenschutzScene").AddComponent<DatenschutzScene>().loadingScreen = loadingScreen;
		Label("AcceptButton", null, "Akzeptieren");
		Label("DeclineButton", null, "Ablehnen");
		Label("DetailsButton", null, "Details");
	}

	static void Menu()
	{
		var title = Translated("Titel", null, "Titel");
		// The title takes touches through its Collider2D but carries no Button tag, unlike the
		// objects made by Button.
		title.gameObject.AddComponent<Collider2D>();
		var themenAuswahl = Panel("ThemenAuswahl", "Themen");
		var hauptMenu = Panel("HauptMenu", "Hauptmenu");
		var grafikMenu = Panel("GrafikMenu", "Grafik");
		var fpsSlider = Obj("FpsSlider", grafikMenu).AddComponent<Slider>();
		var fpsSliderText = Label("FpsSliderText", grafikMenu, null);
		var qualitySlider = Obj("QualitySlider", grafikMenu).AddComponent<Slider>();
		var qualitySliderText = Label("QualitySliderText", grafikMenu, null);
		var appBewertenMenu = Panel("AppBewertenMenu", "Bewerten");
		var appBewertenAuswahlMenu = Panel("AppBewertenAuswahlMenu", "BewertenAuswahl");
		var infoMenu = Panel("InfoMenu", "Info");
		var menu = Obj("Menu").AddComponent<Menu>();
		menu.themenAuswahl = themenAuswahl;
		menu.hauptMenu = hauptMenu;
		menu.grafikMenu = grafikMenu;
		menu.fpsSlider = fpsSlider;
		menu.fpsSliderText = fpsSliderText;
		menu.qualitySlider = qualitySlider;
		menu.qualitySliderText = qualitySliderText;
		menu.sprachMenu = Panel("SprachMenu", "Sprache");
		menu.mehrAppsMenu = Panel("MehrAppsMenu", "MehrApps");
		menu.appBeendenMenu = Panel("AppBeendenMenu", "Beenden");
		menu.appBewertenMenu = appBewertenMenu;
		menu.appBewertenAuswahlMenu = appBewertenAuswahlMenu;
		menu.infoMenu = infoMenu;
		menu.doppelTabMenu = Obj("DoppelTabMenu", null, false);
		// The slide command sets the slider's value and then calls this action, standing in for
		// the slider's value-change event.
		Wired[fpsSlider.gameObject] = menu.ChangeFps;
		Wired[qualitySlider.gameObject] = menu.ChangeGraphics;

		var doppelTabExit = Translated("DoppelTabExit", null, "DoppelTabExit").gameObject;
		// Deactivated while building, so its scripts do not wake at scene start but on the first
		// SetActive(true) later.
		doppelTabExit.SetActive(false);
		var fade = doppelTabExit.AddComponent<GuiTools>();
		fade.modus = GuiTools.mode.Text;
		fade.guiFade = new GuiFade { fadeOut = true, fadeDuration = 1.5f, disableAtEnd = true };
		fade.guiAnimation = new GuiAnimation { textures = new Texture[0] };
		menu.doppelTabExit = doppelTabExit;

		var fps = Obj("FPS");
		fps.AddComponent<Text>();
		fps.AddComponent<FPS>().menu = menu;

		var startButton = Button("StartButton");
		startButton.AddComponent<StartButton>();
		startButton.AddComponent<Animation>();
		var sound = Button("SoundButton");
		// The GUITexture starts without a texture; SoundButton is given both placeholders to
		// choose from.
		sound.AddComponent<GUITexture>();
		sound.AddComponent<Animation>();
		var soundButton = sound.AddComponent<SoundButton>();
		soundButton.soundOn = Art("sound_on");
		soundButton.soundOff = Art("sound_off");

		// Both links go through OpenUrl scripts; the stubbed Application.OpenURL only logs the
		// address.
		var rate = Obj("BewertenLink", appBewertenMenu).AddComponent<OpenUrl>();
		rate.url = "market://details?id=de.allera.witze";
		rate.ga = appBewertenMenu;
		Label("WebseiteLink", infoMenu, "games.example").gameObject.AddComponent<OpenUrl>().url = "https://games.example/";
		var selfPromo = Obj("SelfPromo");
		selfPromo.AddComponent<GUITexture>().texture = Art("selfpromo");
		selfPromo.AddComponent<SelfPromo>().url = "https://games.example/apps/";
		// Each scene builds its own BackButton, since a scene load destroys every object of the
		// last one.
		Obj("BackButton").AddComponent<BackButton>();
		Obj("Raycast").AddComponent<Raycast>();
	}

	/// <summary>
	/// Creation order here is call order: Awake, Start and Update walk Engine.Objects in the order
	/// the objects were made, so Plugin and LoadAdAtCount run ahead of GUIController in each frame.
	/// </summary>
	static void MainScene()
	{
		// Before GUIController, whose Start calls the Java classes that Plugin's Start makes.
		var plugin = Obj("Plugin").AddComponent<Plugin>();
		var laac = Obj("LoadAdAtCount").AddComponent<LoadAdAtCount>();
		laac.countsNeeded = 3;
		var background = Obj("Background");
		background.AddComponent<GUITexture>();
		var backgrounds = background.AddComponent<Background>();
		// Twenty-one placeholders, named hintergrund0 to hintergrund20.
		backgrounds.background = Enumerable.Range(0, 21).Select(i => Art("hintergrund" + i)).ToArray();

		var gui = Obj("GUIController").AddComponent<GUIController>();
		gui.plugin = plugin;
		gui.laac = laac;
		gui.kartegorieUndWitz = Label("KartegorieUndWitz", null, null);
		gui.witzeText = Label("WitzeText", null, null);
		gui.scrollbar = Obj("Scrollbar").AddComponent<Scrollbar>();
		// Set during building, so the value is already 1 when any script first runs.
		gui.scrollbar.value = 1;
		gui.ttsToggleText = Label("TtsToggle", null, "Vorlesen");
		gui.green = Color.green;
		gui.red = Color.red;
		// Both menus start inactive, and the labels made inside them stay out of Show until their
		// parent is activated.
		gui.anpassungsMenu = Obj("AnpassungsMenu", null, false);
		gui.schriftGr = Label("SchriftGr", gui.anpassungsMenu, null);
		gui.ttsSpeedStatus = Label("TtsSpeed", gui.anpassungsMenu, null);
		gui.categoryMenu = Obj("CategoryMenu", null, false);
		Label("CategoryMenuTitel", gui.categoryMenu, "Kategorien");
		// Background was made before GUIController, so its Start runs first in a frame; the
		// reference is in place before any frame runs.
		backgrounds.guicontroller = gui;

		Button("Next").AddComponent<Next>().guiController = gui;
		Button("Back").AddComponent<Back>().guiController = gui;
		Button("Zufall").AddComponent<Zufall>().guiController = gui;
		Button("ButtonSpeak").AddComponent<ButtonSpeak>().tts = plugin;
		var categories = Button("KartegorieMenu").AddComponent<KartegorieMenu>();
		categories.guicontroller = gui;
		categories.windowWidth = 900;
		categories.windowHeight = 1700;
		// The stubbed GUILayout.Label prints this font size with each label drawn.
		categories.style = new GUIStyle { fontSize = 60 };
		categories.scrollviewPlacer = new Rect(0, 0, 900, 1500);
		categories.WidthHeight = new Vector2(900, 1500);

		Obj("AdmobInterstitial").AddComponent<AdmobInterstitial>();
		// The prompt starts inactive with its translated title inside; RateApp gets it as ga.
		var prompt = Obj("RatePrompt", null, false);
		Translated("RatePromptTitel", prompt, "Bewerten");
		var rateApp = Obj("RateApp").AddComponent<RateApp>();
		rateApp.ga = prompt;
		rateApp.url = "market://details?id=de.allera.witze";
		Obj("BackButton").AddComponent<BackButton>();
	}
}

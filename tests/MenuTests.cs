/*
 * Drives the player through consent and the main menu and checks what each step prints. Through
 * Menu, part 0 is the consent screen, part 1 the accept click, and the test's own commands start
 * at part 2. All starts in one test share one prefs file, so later starts see what earlier ones
 * stored, and deleting it makes the next start a first start again.
 */
using System.Linq;
using Xunit;

public class MenuTests : PlayerTest
{
	[Fact]
	public void ConsentIsAskedOnceAndDeclineQuits()
	{
		// Parts: 0 is the consent screen, 1 the details link and 2 the accept; the next start
		// skips consent because the choice was stored.
		var first = Start("click DatenschutzScene.Details", "click DatenschutzScene.Accept");
		Assert.Contains("AcceptButton: Akzeptieren", first[0]);
		Assert.Contains("OpenURL https://games.example/privacy/apps/", first[1]);
		Assert.Contains("Scene 1 menu", first[2]);
		Assert.DoesNotContain("AcceptButton", Start()[0]);

		System.IO.File.Delete(prefs);
		// Declining quits, so the later accept gets no part and only two parts come back.
		var declined = Start("click DatenschutzScene.Decline", "click DatenschutzScene.Accept");
		Assert.Contains("Quit", declined[1]);
		Assert.Equal(2, declined.Length);
	}

	[Fact]
	public void LoadingScreenLoadsTheMenu()
	{
		Assert.Matches("LoadLevel menu\nScene 1 menu", Menu()[1]);
	}

	[Fact]
	public void EachPanelOpensAlone()
	{
		// Parts 2 to 8 follow the seven commands: info hides graphics, the first toggle hides
		// info, the second shows the main menu, the language panel hides it and the menu key
		// restores it.
		var run = Menu("click Menu.OpenGrafikMenu", "click Menu.OpenInfoMenu", "click Menu.ToggleHauptMenu",
			"click Menu.ToggleHauptMenu", "click Menu.OpensprachMenu", "key Menu", "click Menu.QuitApp");
		Assert.Contains("GrafikMenuTitel: Grafik", run[2]);
		Assert.Contains("InfoMenuTitel: Info", run[3]);
		Assert.DoesNotContain("GrafikMenuTitel", run[3]);
		Assert.DoesNotContain("Titel: Info", run[4]);
		Assert.Contains("HauptMenuTitel: Hauptmenü", run[5]);
		Assert.DoesNotContain("HauptMenuTitel", run[6]);
		Assert.Contains("HauptMenuTitel", run[7]);
		Assert.Contains("Quit", run[8]);
	}

	[Fact]
	public void EscapeClosesStepByStepThenQuitsOnASecondPress()
	{
		// Escape closes graphics back to the main menu, then the main menu, then the topic panel;
		// with nothing open it only shows the quit hint. The two-second wait lets that hint lapse,
		// so the next press shows it again and only the one after quits.
		var run = Menu("wait 1.5", "click Menu.OpenGrafikMenu", "key Escape", "key Escape",
			"click ThemenAuswahl.SetActive true", "key Escape", "key Escape", "wait 2", "key Escape", "key Escape");
		Assert.Contains("HauptMenuTitel", run[4]);
		Assert.DoesNotContain("GrafikMenuTitel", run[4]);
		Assert.DoesNotContain("HauptMenuTitel", run[5]);
		Assert.Contains("ThemenAuswahlTitel: Themen wählen", run[6]);
		Assert.DoesNotContain("ThemenAuswahlTitel", run[7]);
		Assert.Contains("DoppelTabExit: Zum Beenden nochmal drücken", run[8]);
		Assert.DoesNotContain("Quit", run[9]);
		Assert.Contains("DoppelTabExit", run[10]);
		Assert.Contains("Quit", run[11]);
	}

	[Fact]
	public void HintFadesOutThenHides()
	{
		// Part 3 is the press, at alpha 0.9x; 0.5 s later it reads 0.6x, and a second after that
		// it is gone. The stub prints colours as RGBA with up to two decimals, hence the escaped
		// parentheses.
		var run = Menu("wait 1.5", "key Escape", "wait 0.5", "wait 1");
		Assert.Matches(@"DoppelTabExit: Zum Beenden nochmal drücken \(RGBA\(1, 1, 1, 0\.9\d\)\)", run[3]);
		Assert.Matches(@"DoppelTabExit: .* \(RGBA\(1, 1, 1, 0\.6\d\)\)", run[4]);
		Assert.DoesNotContain("DoppelTabExit", run[5]);
	}

	[Fact]
	public void ChangeLanguageSwitchesEveryLabel()
	{
		// Each ChangeLanguage flips both the title and the open rating panel.
		var run = Menu("click Menu.OpenAppBewertenMenu", "click Menu.ChangeLanguage", "click Menu.ChangeLanguage");
		Assert.Contains("AppBewertenMenuTitel: Gefällt dir die App? Bitte bewerte sie!", run[2]);
		Assert.Contains("Titel: Jokes", run[3]);
		Assert.Contains("AppBewertenMenuTitel: Do you like the app? Please rate it!", run[3]);
		Assert.Contains("Titel: Witze", run[4]);
	}

	[Fact]
	public void GermanSystemsGetGermanAndOthersEnglish()
	{
		// Prefs are deleted so each run is a first start that chooses by culture: de-AT gives
		// German, fr-FR falls back to English, and one switch then gives German.
		Assert.Contains("Titel: Witze", StartIn("de-AT", "click DatenschutzScene.Accept")[1]);
		System.IO.File.Delete(prefs);
		Assert.Contains("Titel: Jokes", StartIn("en-US", "click DatenschutzScene.Accept")[1]);
		System.IO.File.Delete(prefs);
		var french = StartIn("fr-FR", "click DatenschutzScene.Accept", "click Menu.ChangeLanguage");
		Assert.Contains("Titel: Jokes", french[1]);
		Assert.Contains("Titel: Witze", french[2]);
	}

	[Fact]
	public void RatingPromptShowsFromTheFourthStartUntilMoreAppsIsOpened()
	{
		// Starts one to three show no prompt and the fourth does; once more apps is opened there,
		// the fifth start shows none.
		Menu();
		Start();
		Assert.DoesNotContain("AppBewertenMenuTitel", Start()[0]);
		Assert.Contains("AppBewertenMenuTitel", Start("click Menu.OpenMehrAppsMenu")[0]);
		Assert.DoesNotContain("AppBewertenMenuTitel", Start()[0]);
	}

	[Fact]
	public void GraphicsSettingsAreSetAndComeBack()
	{
		// The next start applies quality 2 at once and the reopened panel shows both values; 30,0
		// has a decimal comma from the German culture.
		var run = Menu("click Menu.OpenGrafikMenu", "slide FpsSlider 30", "slide QualitySlider 2");
		Assert.Contains("FpsSliderText: FPS Limit: 30", run[3]);
		Assert.Contains("Quality level 2", run[4]);
		Assert.Contains("QualitySliderText: Quality: 2", run[4]);
		var next = Start("click Menu.OpenGrafikMenu", "click Menu.ShowFPS", "wait 1");
		Assert.Contains("Quality level 2", next[0]);
		Assert.Contains("FpsSliderText: FPS Limit: 30", next[1]);
		Assert.Contains("QualitySliderText: Quality: 2", next[1]);
		Assert.Contains("FPS: FPS: / 30,0", next[3]);
	}

	[Fact]
	public void FpsDisplayFollowsTheLimitInItsColourBands()
	{
		// Parts 3, 6 and 8: limit 60 shows green, 25 yellow and 20 red. The next start keeps the
		// display on with limit 20, and ShowFPS turns it off.
		var run = Menu("click Menu.ShowFPS", "wait 1", "click Menu.OpenGrafikMenu", "slide FpsSlider 25", "wait 1",
			"slide FpsSlider 20", "wait 1");
		Assert.Contains("FPS: FPS: / 60,0 (green)", run[3]);
		Assert.Contains("FPS: FPS: / 25,0 (yellow)", run[6]);
		Assert.Contains("FPS: FPS: / 20,0 (red)", run[8]);
		var next = Start("wait 1", "click Menu.ShowFPS");
		Assert.Contains("FPS: FPS: / 20,0 (red)", next[1]);
		Assert.DoesNotContain("FPS:", next[2]);
	}

	[Fact]
	public void StoreLinksOpenTheirPages()
	{
		var run = Menu("click Menu.OpenGooglePlayStore", "click Menu.OpenAmazonAppStore", "click Menu.OpenWindowsPhoneStore");
		Assert.Contains("OpenURL market://search?q=pub:AlleRa.de", run[2]);
		Assert.Contains("OpenURL http://www.amazon.de/s?", run[3]);
		Assert.Contains("OpenURL http://www.windowsphone.com/de-de/store/", run[4]);
	}

	[Fact]
	public void SoundButtonSwitchesAllSoundAndIsRemembered()
	{
		// The tap pauses audio and shows the off icon; the next start begins that way, and tapping
		// again restores both.
		var run = Menu("tap SoundButton");
		Assert.Contains("Animation SoundButton\nAudio paused", run[2]);
		Assert.Contains("SoundButton: [sound_off]", run[2]);
		var next = Start("tap SoundButton");
		Assert.Contains("Audio paused", next[0]);
		Assert.Contains("SoundButton: [sound_off]", next[0]);
		Assert.Contains("SoundButton: [sound_on]", next[1]);
		Assert.Contains("Audio playing", next[1]);
	}

	[Fact]
	public void LinksOpenTheirUrlAndHideWhatTheyName()
	{
		// KeepOpen leaves the rating panel up, CloseOther hides it, CloseThis hides the link
		// itself and DisableGameobject hides the panel; SelfPromo.Button false hides the promo
		// without opening anything, while true opens its page.
		var run = Menu("click Menu.OpenAppBewertenMenu", "click BewertenLink.OpenUrlAndKeepOpen",
			"click BewertenLink.OpenUrlAndCloseOther", "click Menu.OpenInfoMenu", "click WebseiteLink.OpenUrlAndCloseThis",
			"click Menu.OpenAppBewertenMenu", "click BewertenLink.DisableGameobject", "click SelfPromo.Button false");
		Assert.Contains("OpenURL market://details?id=de.allera.witze", run[3]);
		Assert.Contains("AppBewertenMenuTitel", run[3]);
		Assert.DoesNotContain("AppBewertenMenuTitel", run[4]);
		Assert.Contains("WebseiteLink: games.example", run[5]);
		Assert.Contains("OpenURL https://games.example/", run[6]);
		Assert.DoesNotContain("WebseiteLink", run[6]);
		Assert.DoesNotContain("AppBewertenMenuTitel", run[8]);
		Assert.DoesNotContain("OpenURL", run[9]);
		Assert.DoesNotContain("SelfPromo", run[9]);
		Assert.Contains("OpenURL https://games.example/apps/", Start("click SelfPromo.Button true")[1]);
	}

	[Fact]
	public void StartButtonLoadsTheReaderAfterItsAnimation()
	{
		var run = Menu("tap StartButton", "wait 0.6");
		Assert.Contains("Animation StartButton", run[2]);
		Assert.DoesNotContain("LoadLevel", run[2]);
		Assert.Contains("LoadLevel main\nScene 2 main", run[3]);
	}

	[Fact]
	public void BackspaceQuitsTheMenuAndLeavesTheReader()
	{
		// The first Backspace, in the reader, returns to scene 1 without quitting or an exception;
		// the second, in the menu, quits.
		var run = Menu("tap StartButton", "wait 0.6", "key Backspace", "key Backspace");
		Assert.Contains("LoadScene 1\nScene 1 menu", run[4]);
		Assert.DoesNotContain("Quit", run[4]);
		Assert.DoesNotContain("Exception", run[4]);
		Assert.Contains("Quit", run[5]);
	}

	[Fact]
	public void RaycastLogsUntaggedHitsAndMisses()
	{
		// A hit on the title logs one message, the start button logs nothing, and a tap on empty
		// space logs another.
		var run = Menu("tap Titel", "tap StartButton", "tap");
		Assert.Contains("Log: Hallllllloooooooooooo", run[2]);
		Assert.DoesNotContain("Log:", run[3]);
		Assert.Contains("Log: Wwwwwwwwwwwww", run[4]);
	}

	[Fact]
	public void PrivacyNoticeIsDrawnAfterItsWait()
	{
		// Nothing is drawn at start; after half a second the notice appears at size 40.
		var run = Start("wait 0.5");
		Assert.DoesNotContain("label", run[0]);
		Assert.Matches("label \"Diese App zeigt Werbung.*\" size 40 in \\(27, 100, 1080, 1920\\)", run[1]);
	}
}

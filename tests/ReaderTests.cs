/*
 * Checks the joke reader scene through what each command prints. Reader enters the scene on a
 * first start and returns parts from the first command on; ReaderAgain starts again on the same
 * prefs, so its part 0 shows the state the last run stored.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class ReaderTests : PlayerTest
{
	/// <summary>
	/// Names in the order Kategorie n picks them; index 9, Schule, is where a first start opens.
	/// </summary>
	static readonly string[] Names = { "Deine Mutter", "Hipster", "Auto", "Fussball", "Bier", "Party", "Büro",
		"Detektiv", "Studenten", "Schule", "Arzt", "Soldaten", "Kinder", "Halloween", "Tiere", "Weihnachten",
		"Urlaub", "Versaut", "Blondine", "Motorrad", "Politiker" };

	static readonly string[] IntoReader = { "tap StartButton", "wait 0.6" };

	/// <summary>A first start: consent given, the start button tapped, then the commands in the
	/// reader; the parts for the commands come first.</summary>
	string[] Reader(params string[] commands) => Menu(IntoReader.Concat(commands).ToArray()).Skip(4).ToArray();

	/// <summary>A later start, straight into the reader: its first screen, then a part for each
	/// command.</summary>
	string[] ReaderAgain(params string[] commands) => Start(IntoReader.Concat(commands).ToArray()).Skip(2).ToArray();

	/// <summary>
	/// Gives an empty string when a screen shows no header label.
	/// </summary>
	static string Header(string screen) => Regex.Match(screen, "KartegorieUndWitz: (.*)").Groups[1].Value;

	[Fact]
	public void PagesTurnAndWrapBothWaysAndTheyComeBack()
	{
		// From Schule 1 of 3: Next gives 2, then 3, then wraps to 1; Back wraps to 3, then gives
		// 2; a left swipe goes forward and a right one back. The last Next leaves page 3, which
		// the next start shows.
		var run = Reader("tap Next", "tap Next", "tap Next", "tap Back", "tap Back", "swipe left", "swipe right",
			"slide Scrollbar 0", "tap Next", "wait 0.1");
		Assert.Equal(new[] { "Schule / 2 von 3", "Schule / 3 von 3", "Schule / 1 von 3", "Schule / 3 von 3",
			"Schule / 2 von 3", "Schule / 3 von 3", "Schule / 2 von 3" }, run.Take(7).Select(Header));
		// Within 0.1 s of the turn, the scrollbar is back at 1.
		Assert.Contains("Scrollbar: 1", run[9]);
		Assert.Equal("Schule / 3 von 3", Header(ReaderAgain()[0]));
	}

	[Fact]
	public void FirstStartShowsSchuleAndEachCategoryItsName()
	{
		var first = Menu("tap StartButton", "wait 0.6")[3];
		Assert.Equal("Schule / 1 von 3", Header(first));
		Assert.Contains("WitzeText: Lehrerin: „Warum ist deine Hausaufgabe so kurz?“", first);
		// Skip(1) drops the first screen, leaving one part per category, each on page 1.
		var run = ReaderAgain(Enumerable.Range(0, 21).Select(n => "click GUIController.Kategorie " + n).ToArray()).Skip(1).ToArray();
		Assert.Equal(Names.Select(name => name + " / 1 von " + (name == "Schule" ? 3 : 2)), run.Select(Header));
		Assert.All(run, screen => Assert.Matches("WitzeText: .{20,}", screen));
	}

	[Fact]
	public void RandomJokeShowsAndStoresItsPlace()
	{
		var run = Reader("tap Zufall");
		var header = Header(run[0]);
		Assert.Matches("^(" + string.Join("|", Names) + ") / [1-3] von [23]$", header);
		Assert.Equal(header, Header(ReaderAgain()[0]));
	}

	[Fact]
	public void CategoryPanelAndWindowPickACategory()
	{
		// A swipe with the panel open keeps the page, and category 3 gives Fussball and closes the
		// panel. KartegorieMenu toggles a window of 22 buttons, Schließen among them; dragging
		// shows its scroll view, and a category button picks that category and closes the window.
		var run = Reader("click GUIController.OpenCaregorys", "swipe left", "click GUIController.Kategorie 3",
			"click GUIController.OpenCaregorys", "click GUIController.CloseCaregorys", "tap KartegorieMenu", "drag 100",
			"gui Hipster", "tap KartegorieMenu", "gui Schließen", "tap KartegorieMenu", "tap KartegorieMenu");
		Assert.Contains("CategoryMenuTitel: Kategorien", run[0]);
		Assert.Equal("Schule / 1 von 3", Header(run[1]));
		Assert.Equal("Fussball / 1 von 2", Header(run[2]));
		Assert.DoesNotContain("CategoryMenuTitel", run[2]);
		Assert.DoesNotContain("CategoryMenuTitel", run[4]);
		Assert.Equal(22, Regex.Matches(run[5], "button \"").Count);
		Assert.Contains("button \"Schließen\"", run[5]);
		Assert.Contains("scroll view 900x1500 at y 200", run[6]);
		Assert.Equal("Hipster / 1 von 2", Header(run[7]));
		Assert.DoesNotContain("button", run[7]);
		Assert.Contains("button", run[8]);
		Assert.DoesNotContain("button", run[9]);
		Assert.Contains("button", run[10]);
		Assert.DoesNotContain("button", run[11]);
	}

	[Fact]
	public void PickingACategoryInTheWindowLetsTimeRunAgain()
	{
		// After a pick in the window, a page turn still resets the scrollbar.
		var run = Reader("tap KartegorieMenu", "gui Hipster", "slide Scrollbar 0", "tap Next", "wait 0.1");
		Assert.Contains("Scrollbar: 1", run[4]);
	}

	[Fact]
	public void ReadAloudSpeaksWhileOnAndTheSpeedIsKept()
	{
		// Read-aloud starts on; the toggle stops speech and shows red, so Next is silent, though
		// Vorlesen still speaks. One step up sends 1.1 with a point and shows 1,1 in the German
		// culture.
		var run = Reader("tap Next", "click GUIController.TtsToggle", "tap Next", "click GUIController.Vorlesen",
			"click GUIController.TtsToggle", "click GUIController.AnpassungsMenu", "click GUIController.TtsSpeedUp",
			"tap ButtonSpeak", "pause");
		Assert.Contains("Java de.allera.witze.MainActivity.TTSSpeak(\"Lehrer: „Du hast zehn Äpfel", run[0]);
		Assert.Contains("Java de.allera.witze.MainActivity.TTSStop()", run[1]);
		Assert.Contains("TtsToggle: Vorlesen (red)", run[1]);
		Assert.DoesNotContain("TTSSpeak", run[2]);
		Assert.Contains("TTSSpeak(\"Lehrer: „Warum schaust", run[3]);
		Assert.Contains("TtsToggle: Vorlesen (green)", run[4]);
		Assert.Contains("Java de.allera.witze.MainActivity.SetTtsSpeed(1.1)", run[6]);
		Assert.Contains("TtsSpeed: 1,1", run[6]);
		Assert.Contains("TTSSpeak(\"Nubfilter Aktiviert.", run[7]);
		Assert.Contains("TTSStop()", run[8]);
		Assert.Contains("SetTtsSpeed(1.1)", ReaderAgain()[0]);
	}

	[Fact]
	public void SpeedStaysBetweenATenthAndTen()
	{
		// From 1, parts 0 to 8 step down to 0.1, and the tenth step sends nothing; the k-th step
		// up, at part 9 + k, gives 0.1 + 0.1k, so part 108 reaches 10 and part 109 sends nothing.
		var run = Reader(Enumerable.Repeat("click GUIController.TtsSpeedDown", 10)
			.Concat(Enumerable.Repeat("click GUIController.TtsSpeedUp", 100)).Append("click GUIController.AnpassungsMenu").ToArray());
		Assert.Contains("SetTtsSpeed(0.1)", run[8]);
		Assert.DoesNotContain("SetTtsSpeed", run[9]);
		Assert.Contains("SetTtsSpeed(10)", run[108]);
		Assert.DoesNotContain("SetTtsSpeed", run[109]);
		Assert.Contains("TtsSpeed: 10", run[110]);
	}

	[Fact]
	public void TextSizeChangesNotBelowOneAndComesBack()
	{
		// Prepend puts the menu click first, then one step up, then 40 down: size 40 becomes 41 at
		// part 1 and 1 at part 41; the last click closes the menu.
		var run = Reader(Enumerable.Repeat("click GUIController.TextSizeDown", 40).Prepend("click GUIController.TextSizeUp")
			.Prepend("click GUIController.AnpassungsMenu").Append("click GUIController.AnpassungsMenu").ToArray());
		Assert.Contains("SchriftGr: 40", run[0]);
		Assert.Contains("TtsSpeed: 1", run[0]);
		Assert.Contains("SchriftGr: 41", run[1]);
		Assert.Contains("SchriftGr: 1", run[41]);
		Assert.DoesNotContain("SchriftGr", run[42]);
		Assert.Contains("SchriftGr: 1", ReaderAgain("click GUIController.AnpassungsMenu")[1]);
	}

	[Fact]
	public void ShareHandsTheJokeToTheActivity()
	{
		Assert.Contains("Java de.allera.witze.MainActivity.SendShare(com.unity3d.player.UnityPlayer.currentActivity, "
			+ "\"Lehrerin: „Warum ist deine Hausaufgabe so kurz?“", Reader("click GUIController.ShareJoke")[0]);
	}

	[Fact]
	public void ReportOpensAMailWithSpacesAsPercentTwenty()
	{
		var url = Regex.Match(Reader("click GUIController.ReportJoke")[0], "OpenURL (.*)").Groups[1].Value;
		Assert.StartsWith("mailto:support@witze-app.example?subject=Witze%20App%20Problemmeldung&body=Hallo%20der%20Witz%200%2C"
			+ "%0D%0Aaus%20der%20Kartegorie%22Schule%22%0D%0ALehrerin%3A%20%E2%80%9EWarum%20ist", url);
		// Spaces come as %20, never as plus signs.
		Assert.DoesNotContain("+", url);
	}

	[Fact]
	public void AdsLoadAtStartAndShowEveryThirdTurn()
	{
		// An interstitial loads when the reader opens and on the first turn, none on the second,
		// one shows on the third (the random pick counts as a turn), and another loads on the
		// fourth.
		var run = Menu("tap StartButton", "wait 0.6", "tap Next", "tap Back", "tap Zufall", "tap Next");
		Assert.Contains("Scene 2 main\nJava de.allera.witze.MainActivity.SetTtsSpeed(1)\nAd: interstitial loaded", run[3]);
		Assert.Contains("Ad: interstitial loaded", run[4]);
		Assert.DoesNotContain("Ad:", run[5]);
		Assert.Contains("Ad: interstitial shown", run[6]);
		Assert.Contains("Ad: interstitial loaded", run[7]);
	}

	[Fact]
	public void BackgroundFollowsTheCategory()
	{
		// Schule gives background 9 and Fussball background 3, their places in Names.
		var run = Menu("tap StartButton", "wait 0.6", "click GUIController.Kategorie 3");
		Assert.Contains("Background: [hintergrund9]", run[3]);
		Assert.Contains("Background: [hintergrund3]", run[4]);
	}

	[Fact]
	public void RatePromptShowsOnceTheCountPassesThreeUntilTheStoreIsOpened()
	{
		// Each visit opens the reader, then Backspace returns to the menu.
		string[] Visit(params string[] commands) => ReaderAgain(commands.Append("key Backspace").ToArray());
		// Menu is the first start. The first two visits show no prompt, and the third shows it;
		// dismissing it does not end it, but once the store is opened it stays away.
		Menu();
		Assert.DoesNotContain("RatePromptTitel", Visit()[0]);
		Assert.DoesNotContain("RatePromptTitel", Visit()[0]);
		var shown = Visit("click RateApp.DisableGameobject");
		Assert.Contains("RatePromptTitel: Gefällt dir die App? Bitte bewerte sie!", shown[0]);
		Assert.DoesNotContain("RatePromptTitel", shown[1]);
		var rated = Visit("click RateApp.OpenStorePage");
		Assert.Contains("OpenURL market://details?id=de.allera.witze", rated[1]);
		Assert.DoesNotContain("RatePromptTitel", rated[1]);
		Assert.DoesNotContain("RatePromptTitel", Visit()[0]);
	}
}

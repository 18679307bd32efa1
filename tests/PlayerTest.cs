using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the player in process, as `dotnet run --project player` does, on a prefs file of
/// the test's own.</summary>
public abstract class PlayerTest : IDisposable
{
	protected readonly string prefs = Path.GetTempFileName();

	protected PlayerTest() => File.Delete(prefs);

	public void Dispose() => File.Delete(prefs);

	/// <summary>One start with these commands: what it printed, split into the start's part and one
	/// part for each command, without the first line of each.</summary>
	protected string[] StartIn(string culture, params string[] commands)
	{
		CultureInfo.CurrentCulture = new CultureInfo(culture);
		var output = new StringWriter();
		Program.Run(new[] { prefs }, new StringReader(string.Join("\n", commands)), output);
		return output.ToString().Split("\n> ").Select(part => part.Substring(part.IndexOf('\n') + 1)).ToArray();
	}

	protected string[] Start(params string[] commands) => StartIn("de-DE", commands);

	/// <summary>A first start: consent given, then the commands in the menu.</summary>
	protected string[] Menu(params string[] commands) => Start(commands.Prepend("click DatenschutzScene.Accept").ToArray());
}

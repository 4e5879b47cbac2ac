/*
 * Checks the add-in from loading to output. Connecting, building the ribbon and initializing must
 * register four commands, each with an image and named in quotes in the ribbon text, and the help
 * text must be embedded as a resource. WriteDxf must emit the exact DXF text, with dot decimals
 * even under a German culture.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using OBDEDEX.DXFExport;
using SpaceClaim.Api.V4;
using Xunit;

public class AddInTests
{
	[Fact]
	public void LoadsRibbonCommandsAndHelp()
	{
		AddIn addIn = new AddIn();
		Assert.True(addIn.Connect());
		string ribbon = addIn.GetCustomUI();
		addIn.Initialize();
		foreach (string name in new[] { "DXFExport.Export", "DXFExport.Help", "DXFExport.Register", "DXFExport.About" })
		{
			Assert.Contains("\"" + name + "\"", ribbon);
			Assert.NotNull(Command.GetCommand(name).Image);
		}
		Assert.NotNull(typeof(AddIn).Assembly.GetManifestResourceStream("Help.txt"));
	}

	[Fact]
	public void ExportWritesALinePerSegmentInTheInvariantCulture()
	{
		Part part = new Part();
		part.Curves.Add(new DesignCurve { Shape = new Polyline { new Point(0, 0, 0), new Point(10, 0, 0), new Point(10, 5, 2.5) } });
		part.Bodies.Add(new DesignBody { Shape = new Body() });
		part.Bodies[0].Shape.Edges.Add(new Polyline { new Point(1, 2, 3), new Point(4, 5, 6) });
		string file = Path.GetTempFileName();
		CultureInfo culture = Thread.CurrentThread.CurrentCulture;
		// German formatting uses a comma as the decimal separator, so 2.5 would come out as 2,5 if
		// WriteDxf followed the current culture.
		Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
		Module1.WriteDxf(part, file);
		Thread.CurrentThread.CurrentCulture = culture;
		// Newlines are replaced with bars so the expected text fits one line. The three-point
		// curve gives two lines first, then the single body edge gives one.
		Assert.Equal("0|SECTION|2|ENTITIES|0|LINE|8|0|10|0|20|0|30|0|11|10|21|0|31|0|0|LINE|8|0|10|10|20|0|30|0|11|10|21|5|31|2.5|" +
			"0|LINE|8|0|10|1|20|2|30|3|11|4|21|5|31|6|0|ENDSEC|0|EOF|", File.ReadAllText(file).Replace('\n', '|'));
	}
}

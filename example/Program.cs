// The host's part: loads the add-in, opens a design through the points (x,y,z) that follow the command
// name, if any, and clicks that command.
using System;
using System.Globalization;
using System.Linq;
using OBDEDEX.DXFExport;
using SpaceClaim.Api.V4;

static class Program
{
	[STAThread]
	static void Main(string[] args)
	{
		AddIn addIn = new AddIn();
		addIn.Connect();
		Console.WriteLine(addIn.GetCustomUI());
		addIn.Initialize();
		if (args.Length > 1)
		{
			Polyline polyline = new Polyline();
			polyline.AddRange(args.Skip(1).Select(arg => Array.ConvertAll(arg.Split(','), s => double.Parse(s, CultureInfo.InvariantCulture)))
				.Select(c => new Point(c[0], c[1], c[2])));
			Part part = new Part();
			part.Curves.Add(new DesignCurve { Shape = polyline });
			Window.ActiveWindow = new Window { Document = new Document { MainPart = part } };
		}
		Command.GetCommand("DXFExport." + args[0]).Execute();
		addIn.Disconnect();
	}
}

/*
 * Writes a part's curves to a DXF text file as straight LINE entities, either for the active
 * window's design at a path picked in a save dialog or at a given path. It also shows help text
 * read from an embedded resource and has pointer helpers that copy, clear or atomically increment
 * an int.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SpaceClaim.Api.V4;

internal static unsafe class Module1
{
	public static void ajs()
	{
		Window window = Window.ActiveWindow;
		if (window == null)
		{
			MessageBox.Show("There is no design to export.", "Export");
			return;
		}
		using (SaveFileDialog dialog = new SaveFileDialog { Filter = "AutoCAD DXF (*.dxf)|*.dxf" })
		{
			// Cancelling the dialog writes no file.
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				WriteDxf(window.Document.MainPart, dialog.FileName);
			}
		}
	}
	/// <summary>
	/// Loose design curves come first, then every body's edges. Each is flattened to a polyline,
	/// and each pair of consecutive points becomes one LINE on layer 0. A polyline of n points
	/// gives n-1 lines, so one with fewer than two points gives none.
	/// </summary>
	public static void WriteDxf(Part part, string fileName)
	{
		using (StreamWriter writer = new StreamWriter(fileName))
		{
			writer.Write("0\nSECTION\n2\nENTITIES\n");
			foreach (ITrimmedCurve curve in part.Curves.Select(c => c.Shape).Concat(part.Bodies.SelectMany(b => b.Shape.Edges)))
			{
				IList<Point> points = curve.GetPolyline();
				for (int i = 1; i < points.Count; i++)
				{
					// The invariant culture keeps a dot as the decimal mark, so 2.5 is written as
					// 2.5 and not 2,5.
					writer.Write(string.Format(CultureInfo.InvariantCulture, "0\nLINE\n8\n0\n10\n{0}\n20\n{1}\n30\n{2}\n11\n{3}\n21\n{4}\n31\n{5}\n",
						points[i - 1].X, points[i - 1].Y, points[i - 1].Z, points[i].X, points[i].Y, points[i].Z));
				}
			}
			writer.Write("0\nENDSEC\n0\nEOF\n");
		}
	}
	public static void ajt()
	{
		using (StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Help.txt")))
		{
			MessageBox.Show(sr.ReadToEnd(), "Help");
		}
	}
	public static void akq(ATL.ObjectHandle* target, ATL.ObjectHandle* source)
	{
		*(int*)target = *(int*)source;
	}
	public static void akr(ATL.ObjectHandle* target)
	{
		*(int*)target = 0;
	}
	public static int OdInterlockedIncrement(int address)
	{
		return Interlocked.Increment(ref *(int*)address);
	}
}

// A plain stand-in for the SpaceClaim CAD system's API: the members that the add-in and its example call.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SpaceClaim.Api.V4.Extensibility
{
	public abstract class AddInBase
	{
	}
	public interface IExtensibility
	{
		bool Connect();
		void Disconnect();
	}
	public interface IRibbonExtensibility
	{
		string GetCustomUI();
	}
	public interface ICommandExtensibility
	{
		void Initialize();
	}
}

namespace SpaceClaim.Api.V4
{
	public class Command
	{
		private static readonly Dictionary<string, Command> commands = new Dictionary<string, Command>();
		public static Command Create(string name)
		{
			return commands[name] = new Command();
		}
		public static Command GetCommand(string name)
		{
			return commands[name];
		}
		public string Text, Hint;
		public bool Journal, IsEnabled;
		public Image Image;
		public event EventHandler<EventArgs> Updating, Executing;
		public void Execute()
		{
			Updating?.Invoke(this, EventArgs.Empty);
			if (IsEnabled)
			{
				Executing?.Invoke(this, EventArgs.Empty);
			}
		}
	}
	public class Window
	{
		public static Window ActiveWindow;
		public Document Document;
	}
	public class Document
	{
		public Part MainPart;
	}
	public class Part
	{
		public List<DesignCurve> Curves = new List<DesignCurve>();
		public List<DesignBody> Bodies = new List<DesignBody>();
	}
	public class DesignCurve
	{
		public ITrimmedCurve Shape;
	}
	public class DesignBody
	{
		public Body Shape;
	}
	public class Body
	{
		public List<ITrimmedCurve> Edges = new List<ITrimmedCurve>();
	}
	public interface ITrimmedCurve
	{
		IList<Point> GetPolyline();
	}
	public class Polyline : List<Point>, ITrimmedCurve
	{
		public IList<Point> GetPolyline()
		{
			return this;
		}
	}
	public struct Point
	{
		public double X, Y, Z;
		public Point(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}
	}
}

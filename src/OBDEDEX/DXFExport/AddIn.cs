/*
 * Plugs a DXF export tool into the SpaceClaim host through the host-facing methods Connect,
 * Initialize and GetCustomUI. Initialize creates four ribbon commands: Export, Help, Register and
 * About. Each command gets text, a hint, an image from a lazily built resource manager, and a pair
 * of Updating and Executing handlers. The Updating handlers always enable their command. The
 * Executing handlers pass work to Module1, prompt for a registration key, or show a message box.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Resources;
using System.Reflection;
using SpaceClaim.Api.V4;
using SpaceClaim.Api.V4.Extensibility;

namespace OBDEDEX.DXFExport
{
  public partial class AddIn : AddInBase, IExtensibility, IRibbonExtensibility, ICommandExtensibility
{
	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool Connect()
	{
		// Returns true without doing any setup, so the connection is always accepted.
		return true;
	}
	public virtual void Disconnect()
	{
	}
	public virtual string GetCustomUI()
	{
		// Reads the embedded "Ribbon.xml" resource as the ribbon markup. A missing resource yields
		// a null stream, and the StreamReader constructor rejects that with an exception.
		using (StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Ribbon.xml")))
		{
			return sr.ReadToEnd();
		}
	}
	public virtual void Initialize()
	{
		InitializeExport();
		InitializeHelp();
		InitializeRegister();
		InitializeAbout();
	}
	public AddIn()
	{
	}
	public void Export_Updating(object sender, EventArgs e)
	{
		((Command)sender).IsEnabled = true;
	}
	public void Export_Executing(object sender, EventArgs e)
	{
		Module1.ajs();
	}
	public void Help_Updating(object sender, EventArgs e)
	{
		((Command)sender).IsEnabled = true;
	}
	public void Help_Executing(object sender, EventArgs e)
	{
		Module1.ajt();
	}
	public void Register_Updating(object sender, EventArgs e)
	{
		((Command)sender).IsEnabled = true;
	}
	public void Register_Executing(object sender, EventArgs e)
	{
		// InputBox returns an empty string when the user cancels, so the length test below skips
		// registration on cancel as well as on empty input.
		string key = Microsoft.VisualBasic.Interaction.InputBox("Registration key:", "Register");
		if (key.Length > 0)
		{
			System.Windows.Forms.MessageBox.Show(Licensing.LicenceServer.Register(key) ? "The key was accepted." : "The key was refused.", "Register");
		}
	}
	public void About_Updating(object sender, EventArgs e)
	{
		((Command)sender).IsEnabled = true;
	}
	public void About_Executing(object sender, EventArgs e)
	{
		// The version is read from this assembly's metadata, so the about text matches the built
		// assembly.
		System.Windows.Forms.MessageBox.Show("DXF Export for SpaceClaim " + Assembly.GetExecutingAssembly().GetName().Version, "About");
	}
	private void InitializeExport()
	{
		// Each Initialize method builds one command the same way: the Updating handler controls
		// enablement and the Executing handler does the work.
		Command command = Command.Create("DXFExport.Export");
		command.Text = "Export";
		command.Hint = "Click to export an AutoCAD DXF file";
		command.Journal = false;
		command.Image = (System.Drawing.Image)Resources.GetObject("Export");
		command.Updating += new EventHandler<EventArgs>(Export_Updating);
		command.Executing += new EventHandler<EventArgs>(Export_Executing);
	}
	private void InitializeHelp()
	{
		Command command = Command.Create("DXFExport.Help");
		command.Text = "Help";
		command.Hint = "Click to display the DXF Export for SpaceClaim help file";
		command.Journal = false;
		command.Image = (System.Drawing.Image)Resources.GetObject("Help");
		command.Updating += new EventHandler<EventArgs>(Help_Updating);
		command.Executing += new EventHandler<EventArgs>(Help_Executing);
	}
	private void InitializeRegister()
	{
		Command command = Command.Create("DXFExport.Register");
		command.Text = "Register";
		command.Hint = "Click to register your copy of DXF Export for SpaceClaim";
		command.Journal = false;
		command.Image = (System.Drawing.Image)Resources.GetObject("Register");
		command.Updating += new EventHandler<EventArgs>(Register_Updating);
		command.Executing += new EventHandler<EventArgs>(Register_Executing);
	}
	private void InitializeAbout()
	{
		Command command = Command.Create("DXFExport.About");
		command.Text = "About";
		command.Hint = "Click to display the DXF Export for SpaceClaim about box";
		command.Journal = false;
		command.Image = (System.Drawing.Image)Resources.GetObject("About");
		command.Updating += new EventHandler<EventArgs>(About_Updating);
		command.Executing += new EventHandler<EventArgs>(About_Executing);
	}
	private static System.Resources.ResourceManager Resources
	{
		get
		{
			// Built on first access from this assembly's "DXFExport.Resources" resources, then
			// reused for every later image lookup.
			if (resourceManager == null)
			{
				resourceManager = new System.Resources.ResourceManager("DXFExport.Resources", Assembly.GetExecutingAssembly());
			}
			return resourceManager;
		}
	}
	/// <summary>
	/// Backing cache for Resources; it stays null until the first image is requested.
	/// </summary>
	private static System.Resources.ResourceManager resourceManager;
}

}

/*
 * STAND-IN FOR REVIT, the CAD host that loads the add-in; it cannot be had here. It reads an
 * .addin manifest, starts the external application it names, shows the ribbon buttons the add-in
 * adds in a window, runs a button's command against an open (in-memory) document when clicked,
 * and shuts the add-in down when the window closes.
 * Start: RevitHost.exe <manifest.addin> [shared parameter file]
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    public class Host
    {
        private readonly string manifest;
        private IExternalApplication addIn;

        public Autodesk.Revit.ApplicationServices.Application Revit { get; } = new Autodesk.Revit.ApplicationServices.Application();
        public UIControlledApplication Controlled { get; }
        public UIApplication UI { get; }

        public Host(string manifest)
        {
            this.manifest = Path.GetFullPath(manifest);
            Controlled = new UIControlledApplication();
            UI = new UIApplication(Revit) { ActiveUIDocument = new UIDocument(new Document(Revit)) };
        }

        public Result Start()
        {
            // Only the first Application entry is loaded, whereas Revit loads every AddIn entry of
            // a manifest, Command entries included.
            var entry = XDocument.Load(manifest).Root.Elements("AddIn").First(a => (string)a.Attribute("Type") == "Application");
            var assembly = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(manifest), (string)entry.Element("Assembly")));
            addIn = (IExternalApplication)Activator.CreateInstance(assembly.GetType((string)entry.Element("FullClassName"), true));
            return addIn.OnStartup(Controlled);
        }

        public Result Run(PushButtonData button)
        {
            var type = Assembly.LoadFrom(button.AssemblyName).GetType(button.ClassName, true);
            var command = (IExternalCommand)Activator.CreateInstance(type);
            string message = "";
            return command.Execute(new ExternalCommandData(UI), ref message, new ElementSet());
        }

        public Result Stop() => addIn.OnShutdown(Controlled);
    }

    public class HostForm : Form
    {
        private readonly Host host;
        private readonly ListBox model = new ListBox { Dock = DockStyle.Fill };

        public HostForm(Host host)
        {
            this.host = host;
            Text = "Revit (stand-in)";
            Width = 640;
            Height = 420;
            var ribbon = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 40 };
            foreach (var button in host.Controlled.Panels.SelectMany(p => p.Buttons))
            {
                var b = new Button { Text = button.ItemText, AutoSize = true };
                b.Click += (s, e) =>
                {
                    // The command's result and message are dropped, whereas Revit shows the
                    // message when a command returns Failed.
                    host.Run(button.Data);
                    ShowModel();
                };
                ribbon.Controls.Add(b);
            }
            Controls.Add(model);
            Controls.Add(ribbon);
            FormClosed += (s, e) => host.Stop();
            ShowModel();
        }

        private void ShowModel()
        {
            model.Items.Clear();
            foreach (Element e in new FilteredElementCollector(host.UI.ActiveUIDocument.Document))
                model.Items.Add($"{e.GetType().Name} {e.Id.IntegerValue}: {e.Name}");
        }
    }

    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var host = new Host(args[0]);
            if (args.Length > 1) host.Revit.SharedParametersFilename = Path.GetFullPath(args[1]);
            host.Start();
            Application.Run(new HostForm(host));
        }
    }
}

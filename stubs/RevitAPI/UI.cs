/*
 * STAND-IN FOR THE REVIT UI API (Autodesk.Revit.UI), which comes only with Revit: the entry point
 * interfaces an add-in implements, the ribbon it fills at startup, and the command data a command
 * runs with. The host in stubs/RevitHost drives them.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public enum Result { Succeeded, Failed, Cancelled }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public abstract class RibbonItemData
    {
        public string Name { get; }
        public string Text { get; set; }
        protected RibbonItemData(string name) { Name = name; }
    }

    public class PushButtonData : RibbonItemData
    {
        public string AssemblyName { get; set; }
        public string ClassName { get; set; }

        public PushButtonData(string name, string text, string assemblyName, string className) : base(name)
        {
            Text = text;
            AssemblyName = assemblyName;
            ClassName = className;
        }
    }

    public class RibbonItem
    {
        public string Name { get; internal set; }
        public string ItemText { get; set; }
    }

    public class PushButton : RibbonItem
    {
        public PushButtonData Data { get; internal set; }
    }

    public class RibbonPanel
    {
        public string Name { get; internal set; }
        public List<PushButton> Buttons { get; } = new List<PushButton>();

        public RibbonItem AddItem(RibbonItemData item)
        {
            // Only PushButtonData is accepted, and any other item data throws
            // InvalidCastException, unlike Revit, which also takes pulldown, split and other
            // items; a repeated button name is not rejected here.
            var data = (PushButtonData)item;
            var button = new PushButton { Name = data.Name, ItemText = data.Text, Data = data };
            Buttons.Add(button);
            return button;
        }
    }

    public class UIControlledApplication
    {
        public List<RibbonPanel> Panels { get; } = new List<RibbonPanel>();

        public RibbonPanel CreateRibbonPanel(string panelName)
        {
            var panel = new RibbonPanel { Name = panelName };
            Panels.Add(panel);
            return panel;
        }
    }

    public class UIDocument
    {
        public Document Document { get; }
        public UIDocument(Document document) { Document = document; }

        /// <summary>
        /// In Revit the user clicks where the instance goes; here one instance is placed at once.
        /// </summary>
        public void PromptForFamilyInstancePlacement(FamilySymbol symbol) => Document.Place(symbol);
    }

    public class UIApplication
    {
        public Autodesk.Revit.ApplicationServices.Application Application { get; }
        public UIDocument ActiveUIDocument { get; set; }

        public UIApplication(Autodesk.Revit.ApplicationServices.Application application) { Application = application; }
    }

    public class ExternalCommandData
    {
        public UIApplication Application { get; }
        public ExternalCommandData(UIApplication application) { Application = application; }
    }
}

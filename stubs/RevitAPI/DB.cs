/*
 * STAND-IN FOR THE REVIT API (Autodesk.Revit.DB), which comes only with Revit, a CAD host that
 * cannot be had here. Only the members that PelroRio and the add-in's start call, doing their work
 * in memory: a document of elements, element collectors, transactions, families loaded from a
 * file, types duplicated, parameters with their storage types, the shared parameter file read in
 * Revit's text format, and unit conversion for the units the catalogue uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public int IntegerValue { get; }
        public ElementId(int id) { IntegerValue = id; }
        public static readonly ElementId InvalidElementId = new ElementId(-1);
        public override bool Equals(object obj) => obj is ElementId other && other.IntegerValue == IntegerValue;
        public override int GetHashCode() => IntegerValue;
    }

    public class Element
    {
        public Document Document { get; internal set; }
        public ElementId Id { get; internal set; }
        public virtual string Name { get; set; }
        public ParameterSet Parameters { get; internal set; } = new ParameterSet();

        public Parameter get_Parameter(Guid guid) => Parameters.Cast<Parameter>().FirstOrDefault(p => p.IsShared && p.GUID == guid);
    }

    public class Material : Element { }

    public class Family : Element { }

    public class ElementType : Element
    {
        public ElementType Duplicate(string name)
        {
            // Unlike Revit, which rejects a name already used by another type, any name is taken
            // here, so two types may end up sharing one.
            Document.CheckModifiable();
            var copy = (ElementType)MemberwiseClone();
            copy.Name = name;
            copy.Parameters = new ParameterSet();
            foreach (Parameter p in Parameters) copy.Parameters.Add(p.CopyFor(copy));
            Document.Add(copy);
            return copy;
        }
    }

    public class FamilySymbol : ElementType
    {
        public Family Family { get; internal set; }
        public string FamilyName => Family.Name;
        public bool IsActive { get; private set; }

        public void Activate()
        {
            Document.CheckModifiable();
            IsActive = true;
        }
    }

    public class FamilyInstance : Element
    {
        public FamilySymbol Symbol { get; internal set; }
    }

    public class ElementSet { }

    public class ParameterSet : IEnumerable
    {
        private readonly List<Parameter> items = new List<Parameter>();
        internal void Add(Parameter p) => items.Add(p);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public enum StorageType { None, Integer, Double, String, ElementId }

    public enum ParameterType { Invalid, Text, Integer, Number, Length, Material, HVACTemperature = 107 }

#pragma warning disable CS0618
    public enum DisplayUnitType { DUT_UNDEFINED = -2, DUT_GENERAL = -1, DUT_MILLIMETERS = 2, DUT_CELSIUS = 57 }

    public class ForgeTypeId
    {
        public string TypeId { get; }
        public ForgeTypeId(string typeId) { TypeId = typeId; }
    }

    /// <summary>
    /// Internal units are Revit's: feet and kelvin.
    /// </summary>
    public static class UnitUtils
    {
        /// <summary>
        /// Only these three units are known: any other unit throws KeyNotFoundException here,
        /// whereas Revit converts all of its display units.
        /// </summary>
        private static readonly Dictionary<DisplayUnitType, Func<double, double>> toInternal = new Dictionary<DisplayUnitType, Func<double, double>>
        {
            { DisplayUnitType.DUT_GENERAL, v => v },
            { DisplayUnitType.DUT_MILLIMETERS, v => v / 304.8 },
            { DisplayUnitType.DUT_CELSIUS, v => v + 273.15 },
        };

        private static readonly Dictionary<DisplayUnitType, Func<double, double>> fromInternal = new Dictionary<DisplayUnitType, Func<double, double>>
        {
            { DisplayUnitType.DUT_GENERAL, v => v },
            { DisplayUnitType.DUT_MILLIMETERS, v => v * 304.8 },
            { DisplayUnitType.DUT_CELSIUS, v => v - 273.15 },
        };

        public static double ConvertToInternalUnits(double value, DisplayUnitType unit) => toInternal[unit](value);
        public static double ConvertFromInternalUnits(double value, ForgeTypeId unit) =>
            fromInternal[(DisplayUnitType)Enum.Parse(typeof(DisplayUnitType), unit.TypeId)](value);
    }

    public class Definition
    {
        public string Name { get; internal set; }
        public ParameterType ParameterType { get; internal set; }
    }

    public class ExternalDefinition : Definition
    {
        public Guid GUID { get; internal set; }
    }

    public class Definitions : IEnumerable
    {
        internal readonly List<Definition> Items = new List<Definition>();
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public class DefinitionGroup
    {
        public string Name { get; internal set; }
        public Definitions Definitions { get; } = new Definitions();
    }

    public class DefinitionGroups : IEnumerable
    {
        internal readonly List<DefinitionGroup> Items = new List<DefinitionGroup>();
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    /// <summary>
    /// A shared parameter file in Revit's tab-separated text format: GROUP rows (ID, NAME) and
    /// PARAM rows (GUID, NAME, DATATYPE, DATACATEGORY, GROUP, ...); "#" lines are comments.
    /// </summary>
    public class DefinitionFile
    {
        public DefinitionGroups Groups { get; } = new DefinitionGroups();

        /// <summary>
        /// A DATATYPE outside these six keys throws KeyNotFoundException here, while Revit reads
        /// the many other data types of its format.
        /// </summary>
        private static readonly Dictionary<string, ParameterType> dataTypes = new Dictionary<string, ParameterType>
        {
            { "TEXT", ParameterType.Text }, { "INTEGER", ParameterType.Integer }, { "NUMBER", ParameterType.Number },
            { "LENGTH", ParameterType.Length }, { "MATERIAL", ParameterType.Material }, { "HVAC_TEMPERATURE", ParameterType.HVACTemperature },
        };

        internal DefinitionFile(string filename)
        {
            var groups = new Dictionary<string, DefinitionGroup>();
            foreach (var line in File.ReadAllLines(filename))
            {
                var cells = line.Split('\t');
                if (cells[0] == "GROUP")
                {
                    groups[cells[1]] = new DefinitionGroup { Name = cells[2] };
                    Groups.Items.Add(groups[cells[1]]);
                }
                else if (cells[0] == "PARAM")
                {
                    var group = groups[cells[5]];
                    group.Definitions.Items.Add(new ExternalDefinition
                    {
                        GUID = Guid.Parse(cells[1]),
                        Name = cells[2],
                        ParameterType = dataTypes[cells[3]],
                    });
                }
            }
        }

        public IEnumerable<ExternalDefinition> AllDefinitions => Groups.Items.SelectMany(g => g.Definitions.Items).Cast<ExternalDefinition>();
    }

    public class Parameter
    {
        private object value;

        public Element Element { get; private set; }
        public Definition Definition { get; }
        public bool IsShared => Definition is ExternalDefinition;
        public Guid GUID => (Definition as ExternalDefinition)?.GUID ?? throw new InvalidOperationException("Not a shared parameter.");
        public StorageType StorageType { get; }
        public DisplayUnitType DisplayUnitType { get; }

        internal Parameter(Element element, Definition definition)
        {
            Element = element;
            Definition = definition;
            switch (definition.ParameterType)
            {
                case ParameterType.Text: StorageType = StorageType.String; break;
                case ParameterType.Integer: StorageType = StorageType.Integer; break;
                case ParameterType.Material: StorageType = StorageType.ElementId; break;
                default: StorageType = StorageType.Double; break;
            }
            switch (definition.ParameterType)
            {
                case ParameterType.Length: DisplayUnitType = DisplayUnitType.DUT_MILLIMETERS; break;
                case ParameterType.HVACTemperature: DisplayUnitType = DisplayUnitType.DUT_CELSIUS; break;
                case ParameterType.Number: DisplayUnitType = DisplayUnitType.DUT_GENERAL; break;
                default: DisplayUnitType = DisplayUnitType.DUT_UNDEFINED; break;
            }
        }

        internal Parameter CopyFor(Element element) => new Parameter(element, Definition) { value = value };

        /// <summary>
        /// The TypeId here is the DisplayUnitType name, which is the only form
        /// ConvertFromInternalUnits can parse; Revit's ids are schema strings such as those of
        /// UnitTypeId, and one of those would throw here.
        /// </summary>
        public ForgeTypeId GetUnitTypeId() => new ForgeTypeId(DisplayUnitType.ToString());

        /// <summary>
        /// As Revit: false when the value does not fit the storage type; only inside a transaction.
        /// </summary>
        private bool Store(StorageType type, object v)
        {
            Element.Document.CheckModifiable();
            if (StorageType != type) return false;
            value = v;
            return true;
        }

        public bool Set(string v) => Store(StorageType.String, v);
        public bool Set(int v) => Store(StorageType.Integer, v);
        public bool Set(double v) => Store(StorageType.Double, v);
        public bool Set(ElementId v) => Store(StorageType.ElementId, v);

        public string AsString() => value as string;
        public int AsInteger() => value is int i ? i : 0;
        public double AsDouble() => value is double d ? d : 0;
        public ElementId AsElementId() => value as ElementId ?? ElementId.InvalidElementId;
    }

    public class Transaction : IDisposable
    {
        private readonly Document document;
        public Transaction(Document document) { this.document = document; }

        /// <summary>
        /// Start and Commit return nothing here, whereas Revit's return a TransactionStatus.
        /// </summary>
        public void Start(string name)
        {
            if (document.IsModifiable) throw new InvalidOperationException("A transaction is already open.");
            document.Open(this);
        }

        public void Commit() => document.Close(this, true);
        public void Dispose()
        {
            if (document.Transaction == this) document.Close(this, false);
        }
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> elements;
        /// <summary>
        /// Revit throws when a collector with no filter applied is iterated; this one then yields
        /// every element of the document, as the host's model list does.
        /// </summary>
        public FilteredElementCollector(Document document) { elements = document.Elements; }

        public FilteredElementCollector OfClass(Type type)
        {
            elements = elements.Where(type.IsInstanceOfType).ToList();
            return this;
        }

        public IEnumerator<Element> GetEnumerator() => elements.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// A model in memory. Changes need an open transaction; a rolled-back one takes its new
    /// elements out again.
    /// </summary>
    public class Document
    {
        private readonly List<Element> elements = new List<Element>();
        private int lastId;
        private int committedCount;

        public Autodesk.Revit.ApplicationServices.Application Application { get; }
        internal Transaction Transaction { get; private set; }
        internal bool IsModifiable => Transaction != null;
        internal IEnumerable<Element> Elements => elements;

        public Document(Autodesk.Revit.ApplicationServices.Application application) { Application = application; }

        internal void Open(Transaction t)
        {
            Transaction = t;
            committedCount = elements.Count;
        }

        internal void Close(Transaction t, bool commit)
        {
            if (Transaction != t) throw new InvalidOperationException("The transaction is not open.");
            // A rollback here only removes the elements added since Start; parameter values set,
            // types activated and names changed stay, whereas Revit undoes every change of the
            // transaction.
            if (!commit) elements.RemoveRange(committedCount, elements.Count - committedCount);
            Transaction = null;
        }

        internal void CheckModifiable()
        {
            // Revit throws its own ModificationOutsideTransactionException here, not
            // System.InvalidOperationException, so code catching the Revit type does not see this
            // one.
            if (!IsModifiable) throw new InvalidOperationException("Attempt to modify the model outside of a transaction.");
        }

        internal T Add<T>(T element) where T : Element
        {
            element.Document = this;
            element.Id = new ElementId(++lastId);
            elements.Add(element);
            return element;
        }

        public Element GetElement(ElementId id) => elements.FirstOrDefault(e => e.Id.Equals(id));

        /// <summary>
        /// The family takes the file's name and holds one type of that name, carrying a parameter
        /// for each definition of the current shared parameter file. False when there is no file.
        /// </summary>
        public bool LoadFamily(string filename, out Family family)
        {
            // The file's contents are never read, and loading the same file again adds a second
            // family, whereas Revit returns false for a family already in the document.
            CheckModifiable();
            family = null;
            if (!File.Exists(filename)) return false;
            string name = Path.GetFileNameWithoutExtension(filename);
            family = Add(new Family { Name = name });
            var symbol = Add(new FamilySymbol { Name = name, Family = family });
            var definitions = Application.OpenSharedParameterFile()?.AllDefinitions ?? Enumerable.Empty<ExternalDefinition>();
            foreach (var definition in definitions) symbol.Parameters.Add(new Parameter(symbol, definition));
            return true;
        }

        /// <summary>
        /// Places an instance of the type, as the user's click in the model would.
        /// </summary>
        internal FamilyInstance Place(FamilySymbol symbol)
        {
            if (!symbol.IsActive) throw new InvalidOperationException("The type is not active.");
            return Add(new FamilyInstance { Name = symbol.Name, Symbol = symbol });
        }
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    using Autodesk.Revit.DB;

    public class Application
    {
        public string SharedParametersFilename { get; set; } = "";

        /// <summary>
        /// Null when no file is set or the file does not exist, as in Revit.
        /// </summary>
        public DefinitionFile OpenSharedParameterFile() =>
            File.Exists(SharedParametersFilename) ? new DefinitionFile(SharedParametersFilename) : null;
    }
}

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Manual, ReadOnly }

    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class TransactionAttribute : System.Attribute
    {
        /// <summary>
        /// The mode is dropped: Revit lets no transaction start in a command marked ReadOnly, but
        /// nothing here enforces that.
        /// </summary>
        public TransactionAttribute(TransactionMode mode) { }
    }
}

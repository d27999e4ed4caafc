/*
 * Builds the test catalogue in memory and lays out the files and registry value the application
 * reads at startup. Update builds the tree with null parent ids and Link fills them in; Json,
 * Tagged and Install all derive from Update, and CatalogueDb writes the same tree into the
 * database, so every copy agrees. The Guid fields are parameter ids that the tests use to find
 * parameters. The assembly attribute turns off parallel runs for the whole assembly, because the
 * tests share the database, the data folder, the registry, the current directory and static state.
 */
using System;
using System.IO;
using ClassDefinitions;
using Ixberia.Core;
using Microsoft.Win32;
using Newtonsoft.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixberia.Tests
{
    /// <summary>
    /// A small catalogue in the form the data interfaces write it: group 1 (Onyx: family 10, types
    /// 100 and 101, items below them) and group 2 (fans: family 110, series 210, variant 310, two
    /// dampers).
    /// </summary>
    public static class Catalogue
    {
        public static readonly Guid Descr = Guid.Parse("0E36EAD5-A3D9-4A2B-8BF3-F326C83D0C04");
        public static readonly Guid Pic = Guid.Parse("F6B947D5-A4A0-45A1-B728-F743B6F922A8");
        public static readonly Guid Pdf = Guid.Parse("A0AA42D7-1A2B-4955-B83E-27AC45F13B88");
        public static readonly Guid Rfa = Guid.Parse("62e52eac-f5ce-4cff-b6f3-6ceb37bb2692");
        public static readonly Guid Voltage = Guid.Parse("1879154c-6047-46b9-bf0e-500edac3d743");
        public static readonly Guid Power = Guid.Parse("f323f1bd-958a-4e14-8898-24802dfb9a96");
        public static readonly Guid Width = Guid.Parse("8d2ea092-adac-4b7b-91a6-367603e180ce");
        public static readonly Guid Height = Guid.Parse("5dbcad2a-8728-4c0a-b42d-acd234dbd890");
        public static readonly Guid Area = Guid.Parse("9e3149c6-22f6-42c1-88d7-1790f1d1e472");
        public static readonly Guid Code = Guid.Parse("668f9c47-f2ce-4b3f-ab63-f61f302f50a2");
        public static readonly Guid Drives = Guid.Parse("8f710be6-6734-4a19-af21-6d6c4892e0df");
        public static readonly Guid FanDescr = Guid.Parse("97307837-0F28-45D2-A24B-5CF5005590B2");

        /// <summary>
        /// Parameters default to text type and Revit group 1.
        /// </summary>
        public static Param P(Guid id, string name, string value, ValType type = ValType.StringType, int group = 1) =>
            new Param { ParameterId = id, Name = name, Value = value, Type = type, RevitGroupId = group };

        /// <summary>
        /// The children are copied into a new list; callers pass a null parent, which Link later
        /// sets.
        /// </summary>
        public static Subgroup Node(long group, long id, long? parent, string name, int version, params Subgroup[] children) =>
            new Subgroup { GroupId = group, Id = id, ParentId = parent, Name = name, Version = version, Subgroups = new System.Collections.Generic.List<Subgroup>(children) };

        /// <summary>
        /// Each item gets seven parameters in a fixed order; Onyx(1001, "400V", "7") is named
        /// "ONX-1001" and its sixth parameter, index 5, is Power with type IntType and value "7",
        /// as DataInterfaceTests checks.
        /// </summary>
        public static Subgroup Onyx(long id, string voltage, string power) => With(Node(1, id, null, "ONX-" + id, 1),
            P(Descr, "Description", "Onyx module " + id), P(Pic, "Picture", "onyx.png"), P(Pdf, "Manual", "onyx.pdf"),
            P(Rfa, "Family", "Onyx.rfa"), P(Voltage, "Voltage", voltage, group: 3), P(Power, "Power", power, ValType.IntType, 3),
            P(Code, "codeBIM", "ONX" + id));

        /// <summary>
        /// The name joins width and height, so Damper(3101, "600", "400") is "FDV 600x400"; the six
        /// parameters include no area.
        /// </summary>
        public static Subgroup Damper(long id, string width, string height) => With(Node(2, id, null, "FDV " + width + "x" + height, 1),
            P(FanDescr, "Description", "Fire damper " + id), P(Rfa, "Family", "FDV330.rfa"),
            P(Width, "Width", width, ValType.DecimalType, 12), P(Height, "Height", height, ValType.DecimalType, 12), P(Code, "codeBIM", "FDV" + id),
            P(Drives, "Drives", "2", ValType.IntType, 8));

        /// <summary>
        /// Gives each parameter the node's id before adding it, the link the database rows keep; it
        /// needs the node's Parameters list to exist already.
        /// </summary>
        static Subgroup With(Subgroup s, params Param[] ps)
        {
            foreach (var p in ps) { p.SubgroupId = s.Id; s.Parameters.Add(p); }
            return s;
        }

        /// <summary>
        /// Sets ParentId from the tree, as the database holds it.
        /// </summary>
        static void Link(Subgroup s)
        {
            // Works depth first; the node it starts from keeps whatever ParentId it had.
            foreach (var c in s.Subgroups) { c.ParentId = s.Id; Link(c); }
        }

        public static IxberiaUpdate Update()
        {
            var onyx = new Group { Id = 1, Name = "Onyx", Version = 1 };
            onyx.Subgroups.Add(Node(1, 10, null, "Onyx ISO", 1,
                Node(1, 100, null, "Onyx 230", 1, Onyx(1000, "230V", "5"), Onyx(1001, "400V", "7")),
                Node(1, 101, null, "Onyx 400", 1, Onyx(1010, "400V", "9"))));
            var fans = new Group { Id = 2, Name = "Fans", Version = 1 };
            fans.Subgroups.Add(Node(2, 110, null, "FDV330", 1,
                Node(2, 210, null, "FDV330 EI60", 1, Node(2, 310, null, "Manual", 1, Damper(3100, "400", "300"), Damper(3101, "600", "400")))));
            // Link starts at the top-level subgroups, so those keep a null ParentId, which
            // CatalogueDb writes as NULL.
            foreach (var g in new[] { onyx, fans })
                foreach (var s in g.Subgroups) Link(s);
            var update = new IxberiaUpdate();
            update.Groups.Add(onyx);
            update.Groups.Add(fans);
            return update;
        }

        /// <summary>
        /// Serialises a fresh tree on each call, so callers may change what they deserialise
        /// without affecting one another.
        /// </summary>
        public static string Json() => JsonConvert.SerializeObject(Update());

        /// <summary>
        /// The catalogue as the add-in holds it after loading: tags attached.
        /// </summary>
        public static Database Tagged()
        {
            var db = SerializationService.DeserializeDbFromJSON(Json());
            IxberiaApplication.LoadTags(db);
            return db;
        }

        /// <summary>
        /// What the installer leaves: the catalogue file in the data folder and the Config value
        /// under HKLM\SOFTWARE\mileRex\Ixberia\Revit.
        /// </summary>
        public static void Install()
        {
            Directory.CreateDirectory(IxberiaApplication.FilesDirectory);
            // Family files for both families, so that the paths in the catalogue point at files
            // that exist.
            foreach (var family in new[] { "Onyx.rfa", "FDV330.rfa" })
                File.WriteAllText(Path.Combine(IxberiaApplication.FilesDirectory, family), "family placeholder");
            // The third argument overwrites a shared parameter file left by an earlier run.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProgramData", "ixberia_shared_parameters.txt"), BrowserCommand.SharedParameterFile, true);
            // An 8 by 8 PNG stands behind the "onyx.png" picture path of every Onyx item.
            using (var picture = new System.Drawing.Bitmap(8, 8))
                picture.Save(Path.Combine(IxberiaApplication.FilesDirectory, "onyx.png"), System.Drawing.Imaging.ImageFormat.Png);
            // The data file holds untagged JSON; tags are added when the application loads it.
            File.WriteAllText(Path.Combine(IxberiaApplication.DataDirectory, IxberiaApplication.DataFile), Json());
            // The 64-bit view puts the value at the same place whatever the bitness of the test
            // process; writing under HKLM needs administrative rights.
            using (var key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).CreateSubKey(@"SOFTWARE\mileRex\Ixberia\Revit"))
                key.SetValue("Config", "RVT2022");
        }
    }

    /// <summary>
    /// The one application instance of the test run, started on the installed catalogue.
    /// </summary>
    public class AppFixture
    {
        public IxberiaApplication App { get; }

        public AppFixture()
        {
            // Install has to run before Run, which reads the data file and registry value it
            // writes.
            Catalogue.Install();
            App = IxberiaApplication.Run();
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture> { }
}

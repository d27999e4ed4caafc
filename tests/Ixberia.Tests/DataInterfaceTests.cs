/*
 * Tests the async reads, JSON snapshot writes, spreadsheet import, sequence reads and connection
 * settings of CustomerData_DataInterface against the catalogue database. The constructor resets
 * the database and clears the cached static connection string before each test. WithInitXml and
 * WithNamedConnection change configuration only for the length of one call and put it back in a
 * finally block; AldeTiaTests uses them as well.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data.Entity.Validation;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using ClassDefinitions;
using Newtonsoft.Json;
using Xunit;
using Get = CustomerData_DataInterface.EF_interface.GetFromDB;
using Save = CustomerData_DataInterface.EF_interface.SaveToDB;
using Settings = CustomerData_DataInterface.EntityUtils.Settings;

namespace Ixberia.Tests
{
    /// <summary>
    /// The later data interface (CustomerData_DataInterface) against the catalogue database on the
    /// SQL Server stand-in.
    /// </summary>
    public class DataInterfaceTests
    {
        public DataInterfaceTests()
        {
            CatalogueDb.Reset();
            Settings.connectionString = null;
        }

        static IxberiaUpdate Parse(string json) => JsonConvert.DeserializeObject<IxberiaUpdate>(json);

        [Fact]
        public async Task TreeIsChosenByVersionAndIds()
        {
            CatalogueDb.Exec("UPDATE `Group` SET Version = 2 WHERE Id = 2");
            CatalogueDb.Exec("UPDATE Subgroup SET Version = 2 WHERE Id = 110");
            var all = Parse(await Get.getTreeAsJson(0));
            // Groups come ordered by name, so "Fans" (2) is first and Onyx is Groups[1].
            Assert.Equal(new[] { "Fans", "Onyx" }, all.Groups.Select(g => g.Name));
            // Onyx family 10, its first type 100, and that type's second item, 1001.
            var item = all.Groups[1].Subgroups[0].Subgroups[0].Subgroups[1];
            Assert.Equal((1001L, 100L, 7), (item.Id, (long)item.ParentId, item.Parameters.Count));
            // Parameters keep the order Catalogue.Onyx added them, so index 5 is Power.
            Assert.Equal((ValType.IntType, "7"), (item.Parameters[5].Type, item.Parameters[5].Value));
            // From version 1 only the fans group, at version 2, is returned.
            Assert.Equal(new[] { "Fans" }, Parse(await Get.getTreeAsJson(1)).Groups.Select(g => g.Name));
            Assert.Equal(110, Parse(await Get.getTreeAsJson(0, null, 110)).Groups.Single().Subgroups.Single().Id);
            // 210 is not a top-level package of group 2, so the group comes back with no
            // subgroups.
            Assert.Empty(Parse(await Get.getTreeAsJson(0, 2, 210)).Groups.Single().Subgroups);
            // Package 110 is not in group 1, so null is returned.
            Assert.Null(await Get.getTreeAsJson(0, 1, 110));
            // Version 5 is above every group, so nothing is newer and null is returned.
            Assert.Null(await Get.getTreeAsJson(5, 1));
            Assert.Equal(await Get.getTreeAsJson(0, 1), await Get.UpdateCustomerDataOld(0, 1));
            // With the fourth argument true, the fans tree stops below series 210.
            Assert.Empty(Parse(await Get.getTreeAsJson(0, null, null, true)).Groups[0].Subgroups[0].Subgroups);
        }

        [Fact]
        public async Task JsonSnapshotsAreStoredAndServed()
        {
            // Both snapshot writes return 0 on success.
            Assert.Equal(0, await Save.UpdateSubGroupJSON(110));
            Assert.Equal(0, await Save.UpdateGroupJSON(1));
            // The stored snapshot for package 110 matches the live tree, even with version 9
            // passed.
            Assert.Equal(await Get.getTreeAsJson(0, null, 110), await Get.UpdateCustomerData(9, 1, 110));
            Assert.Equal(await Get.getTreeAsJson(0, 1), await Get.UpdateCustomerData(0, 1));
            // With neither group nor package given, the result is an empty string rather than
            // null.
            Assert.Equal("", await Get.UpdateCustomerData(0));
            Assert.Null(await Get.UpdateCustomerData(0, null, 999));
            // The trigger makes any update of a Subgroup row fail, so the next snapshot write
            // returns -1; it is dropped in finally so that later resets still work.
            CatalogueDb.Exec("CREATE TRIGGER refuse_json BEFORE UPDATE ON Subgroup FOR EACH ROW SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'refused'");
            try { Assert.Equal(-1, await Save.UpdateSubGroupJSON(110)); }
            finally { CatalogueDb.Exec("DROP TRIGGER refuse_json"); }
        }

        [Fact]
        public async Task ServerPathAllDataAndSequences()
        {
            // The server path is the Description that Reset wrote into group row 0.
            Assert.Equal("http://127.0.0.1:1/", await Get.getServerPath());
            var all = await Get.AllCustomerData("ixberia");
            // Unlike the tree reads, this returns row 0 alongside the two catalogue groups.
            Assert.Equal(new long[] { 0, 1, 2 }, all.Groups.Select(g => g.Id).OrderBy(i => i));
            Assert.Equal("FDV 600x400", all.Groups.Single(g => g.Id == 2).Subgroups[0].Subgroups[0].Subgroups[0].Subgroups[1].Name);
            var list = Parse(await Get.GetCurrentGroupList());
            Assert.Equal(new[] { "Fans", "Onyx" }, list.Groups.Select(g => g.Name));
            // The group list carries no parameters.
            Assert.Empty(list.Groups[1].Subgroups[0].Parameters);
            // Each call takes the next value of the sequence.
            Assert.Equal(new[] { 100L, 101L }, new[] { Get.GetGroupId(), Get.GetGroupId() });
            Assert.Equal(new[] { 1000L, 1001L }, new[] { Get.GetSubgroupParameterId(), Get.GetSubgroupParameterId() });
        }

        [Fact]
        public async Task SpreadsheetImportSetsVersionAndAddsRows()
        {
            // Row 51 names 50 as its parent, so the import builds a two-level branch under group
            // 1.
            var tree = new ArrayList { new RevitFamilyModel.ExcelTree { name = "Onyx XL", idTree = 50, version = 3 },
                new RevitFamilyModel.ExcelTree { name = "Onyx XL 1", idTree = 51, idParent = 50, version = 3 } };
            var parameters = new ArrayList { new RevitFamilyModel.ExcelParameter { group = 12, instance = 1, Guid = Catalogue.Width, name = "Width", val = 250, dbType = 2, idTree = 51 } };
            Assert.Equal(0, Save.UpdateGroupFromExcel(tree, parameters, 7, "Onyx"));
            // The same rows again cannot be stored, and the caller is told so.
            Assert.Equal(-1, Save.UpdateGroupFromExcel(tree, parameters, 8, "Onyx"));
            var onyx = (await Get.AllCustomerData("ixberia")).Groups.Single(g => g.Id == 1);
            // The version of the first import, 7, stays, since the second one was refused.
            Assert.Equal(7, onyx.Version);
            var added = onyx.Subgroups.Single(s => s.Id == 50).Subgroups.Single();
            var p = added.Parameters.Single();
            // The parameter row's id, 1000, is the first value of the sequence after Reset.
            Assert.Equal((51L, "Width", "250", ValType.DecimalType, 12, 1, Catalogue.Width, 1000L),
                (added.Id, p.Name, p.Value, p.Type, p.RevitGroupId, p.InstanceType, p.ParameterId,
                 (long)CatalogueDb.Scalar("SELECT Id FROM SubgroupParameter WHERE SubgroupId = 51")));
        }

        [Fact]
        public void ConnectionSettingsComeFromInitXml()
        {
            // Builds the string from Init.xml in the current directory, here with SQL
            // authentication.
            string built = Settings.CreateConnectionString();
            Assert.Contains("provider=System.Data.SqlClient", built);
            Assert.Contains("Data Source=127.0.0.1;Initial Catalog=ixberia;Integrated Security=False", built);
            Assert.Contains("User ID=ixberia", built);
            Assert.Contains("Password=ixberia", built);
            // CreateConnectionString also caches its result in the static connectionString.
            Assert.Equal(built, Settings.connectionString);
            // "true" and "TRUE" are both accepted, and integrated security leaves out the user and
            // password.
            Assert.Contains("Integrated Security=True", WithInitXml("true", Settings.CreateConnectionString));
            Assert.DoesNotContain("User ID", WithInitXml("TRUE", Settings.CreateConnectionString));
            Settings.connectionString = null;
            Settings.ConnectoToDbWithEf6("ixberia");
            // Null means the named connection opened.
            Assert.Null(Settings.TestConnectionEF());
            Assert.EndsWith("Błąd połączenia z bazą danych!", WithNamedConnection(@"127.0.0.1\SQLEXPRESS,1", Settings.TestConnectionEF));
        }

        [Fact]
        public void SaveJoinsTheValidationMessages()
        {
            using (var context = new CustomerData_DataInterface.EntityFramework.revitEntities_Ixberia(Settings.CreateConnectionString()))
            {
                context.Subgroup.Add(new CustomerData_DataInterface.EntityFramework.Subgroup { Id = 60, GroupId = 1, Name = new string('a', 300) });
                context.Group.Add(new CustomerData_DataInterface.EntityFramework.Group { Id = 61, Name = new string('b', 256) });
                var e = Assert.Throws<DbEntityValidationException>(() => CustomerData_DataInterface.EntityUtils.ContextUtil.SaveContext(context));
                Assert.StartsWith("Błędy walidacji: ", e.Message);
                // Two invalid entities give two messages joined by one ';', so the split yields
                // two parts.
                Assert.Equal(2, e.Message.Split(';').Length);
            }
        }

        /// <summary>
        /// Runs f in a folder whose Init.xml has the given IntegratedSecurity value.
        /// </summary>
        public static string WithInitXml(string integrated, Func<string> f)
        {
            // A new folder for each call keeps runs from seeing each other's files.
            string here = Environment.CurrentDirectory, dir = Path.Combine(Path.GetTempPath(), "ixberia-init-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            // Depends on the copied Init.xml holding the literal ">false<"; otherwise the file is
            // copied unchanged.
            File.WriteAllText(Path.Combine(dir, "Init.xml"), File.ReadAllText(Path.Combine(here, "Init.xml")).Replace(">false<", ">" + integrated + "<"));
            // The current directory belongs to the whole process, so it is restored in finally
            // whatever f does.
            Environment.CurrentDirectory = dir;
            try { return f(); }
            finally { Environment.CurrentDirectory = here; }
        }

        /// <summary>
        /// Runs f with the config's pelrotraEntities2 pointing at another data source.
        /// </summary>
        public static string WithNamedConnection(string dataSource, Func<string> f)
        {
            var setting = ConfigurationManager.ConnectionStrings["pelrotraEntities2"];
            // The loaded settings are read-only; whichever of the two private fields exists is
            // cleared so the string can be changed, and if neither exists SetValue throws.
            var readOnly = typeof(ConfigurationElement).GetField("readOnly", BindingFlags.Instance | BindingFlags.NonPublic)
                ?? typeof(ConfigurationElement).GetField("_bReadOnly", BindingFlags.Instance | BindingFlags.NonPublic);
            readOnly.SetValue(setting, false);
            string before = setting.ConnectionString;
            // Depends on the configured string containing the replaced data source text; otherwise
            // it is left as it was.
            setting.ConnectionString = before.Replace(@"127.0.0.1\SQLEXPRESS", dataSource);
            try { return f(); }
            finally { setting.ConnectionString = before; }
        }
    }
}

/*
 * Drives the read, import and settings entry points of the AldeTia assembly, reached through the
 * aldetia extern alias, against the catalogue database in the same process as the
 * CustomerData_DataInterface tests. xUnit builds a new instance for each test, so the constructor
 * resets the database and clears the cached static connection string every time. JSON results are
 * parsed into IxberiaUpdate so that ids and values can be compared.
 */
extern alias aldetia;
using System.Collections;
using System.Data.Entity.Validation;
using System.Linq;
using ClassDefinitions;
using Newtonsoft.Json;
using Xunit;
using Get = aldetia::AldeTia.EF_interface.GetFromDB;
using Save = aldetia::AldeTia.EF_interface.SaveToDB;
using Settings = aldetia::AldeTia.EntityUtils.Settings;
using Model = aldetia::RevitFamilyModel;

namespace Ixberia.Tests
{
    /// <summary>
    /// The earlier data interface (AldeTia) against the same database, in the same process as the
    /// later one.
    /// </summary>
    public class AldeTiaTests
    {
        public AldeTiaTests()
        {
            CatalogueDb.Reset();
            Settings.connectionString = null;
        }

        static IxberiaUpdate Parse(string json) => JsonConvert.DeserializeObject<IxberiaUpdate>(json);

        [Fact]
        public void UpdatesListsAndAllDataComeByVersionAndIds()
        {
            // Groups 2 and package 110 are raised to version 2 so that the version filters below
            // have something to separate.
            CatalogueDb.Exec("UPDATE `Group` SET Version = 2 WHERE Id = 2");
            CatalogueDb.Exec("UPDATE Subgroup SET Version = 2 WHERE Id = 110");
            // From version 0 both catalogue groups come back; row 0 holding the server path is not
            // among them.
            Assert.Equal(new long[] { 1, 2 }, Parse(Get.UpdateIxberia(0)).Groups.Select(g => g.Id).OrderBy(i => i));
            // From version 1 only the fans group, now at version 2, remains.
            var fans = Parse(Get.UpdateIxberia(1)).Groups.Single();
            // The path runs family 110, series 210, variant 310, and its second damper is 3101.
            Assert.Equal(3101, fans.Subgroups[0].Subgroups[0].Subgroups[0].Subgroups[1].Id);
            // The third argument picks package 110 alone.
            Assert.Equal(110, Parse(Get.UpdateIxberia(0, null, 110)).Groups.Single().Subgroups.Single().Id);
            // Group 1 together with package 110 yields null, since 110 belongs to group 2.
            Assert.Null(Get.UpdateIxberia(0, 1, 110));
            // The group list leaves out deeper levels: family 10 comes with no types.
            Assert.Empty(Parse(Get.GetCurrentGroupList()).Groups.Single(g => g.Id == 1).Subgroups[0].Subgroups);
            var all = Get.AllIxberia();
            Assert.Equal(3, all.Groups.Count);
            Assert.Equal("Onyx module 1010", all.Groups.Single(g => g.Id == 1).Subgroups[0].Subgroups[1].Subgroups[0].Parameters[0].Value);
            // Reset restarts the sequences, so the first values are 100 and 1000.
            Assert.Equal(new[] { 100L, 1000L }, new[] { Get.GetGroupId(), Get.GetSubgroupParameterId() });
        }

        [Fact]
        public void SpreadsheetImportStoresTextValues()
        {
            var tree = new ArrayList { new Model.ExcelTree { name = "FDV500", idTree = 52, version = 4 } };
            var parameters = new ArrayList { new Model.ExcelParameter { group = 8, Guid = Catalogue.Height, name = "Height", val = 300, dbType = 2, idTree = 52 } };
            // The first import returns 0 and sets the fans group to version 9.
            Assert.Equal(0, Save.UpdateGroupFromExcel(tree, parameters, 9, "Fans"));
            // The same rows again return -1, and the version stays at 9 rather than 10.
            Assert.Equal(-1, Save.UpdateGroupFromExcel(tree, parameters, 10, "Fans"));
            var fans = Get.AllIxberia().Groups.Single(g => g.Id == 2);
            var p = fans.Subgroups.Single(s => s.Id == 52).Parameters.Single();
            // The numeric value 300 is stored as the text "300" with type StringType, while the
            // group number 8 is kept.
            Assert.Equal((9, "300", ValType.StringType, 8), (fans.Version, p.Value, p.Type, p.RevitGroupId));
        }

        [Fact]
        public void SettingsAndSaveFollowTheLaterInterface()
        {
            Assert.Contains("Data Source=127.0.0.1;Initial Catalog=ixberia;Integrated Security=False", Settings.CreateConnectionString());
            Assert.Contains("Integrated Security=True", DataInterfaceTests.WithInitXml("true", Settings.CreateConnectionString));
            Settings.connectionString = null;
            Settings.ConnectoToDbWithEf6();
            // TestConnectionEF returns null when the connection opens.
            Assert.Null(Settings.TestConnectionEF());
            Assert.Null(DataInterfaceTests.WithNamedConnection("127.0.0.1,3306", Settings.TestConnectionEF));
            // An unreachable data source gives back a message ending in the fixed connection-error
            // text instead of throwing.
            Assert.EndsWith("Błąd połączenia z bazą danych!", DataInterfaceTests.WithNamedConnection(@"127.0.0.1\SQLEXPRESS,1", Settings.TestConnectionEF));
            using (var context = new aldetia::AldeTia.EntityFramework.revitEntities(Settings.CreateConnectionString()))
            {
                // A 256-character name fails entity validation, so SaveContext throws before
                // anything reaches the database.
                context.Group.Add(new aldetia::AldeTia.EntityFramework.Group { Id = 62, Name = new string('c', 256) });
                var e = Assert.Throws<DbEntityValidationException>(() => aldetia::AldeTia.EntityUtils.ContextUtil.SaveContext(context));
                Assert.StartsWith("Błędy walidacji: ", e.Message);
            }
        }
    }
}

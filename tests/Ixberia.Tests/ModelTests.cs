/*
 * Checks the catalogue model without Revit: tag parsing, the JSON reading of the data interfaces,
 * merging an update, and attaching tags along with the computed effective area. Each test
 * deserializes its own copy of the catalogue JSON, so no change carries over to another test.
 */
using System;
using System.Linq;
using Ixberia.Core;
using Xunit;

namespace Ixberia.Tests
{
    public class ModelTests
    {
        [Fact]
        public void TaglistReadsKeysWithAndWithoutArguments()
        {
            var p = new Parameter { Tags = "-custom -filter -dim -width -min(150) -max(800)" };
            // Keys keep their written order and lose any bracketed argument.
            Assert.Equal(new[] { "-custom", "-filter", "-dim", "-width", "-min", "-max" }, p.Taglist.Keys);
            Assert.Equal("150", p.Taglist["-min"]);
            // A key without brackets maps to an empty string, not null.
            Assert.Equal("", p.Taglist["-dim"]);
            var node = new DbNode { Tags = "-customizable(%-width%x%-height%)" };
            // The argument is kept literally, percent placeholders included.
            Assert.Equal("%-width%x%-height%", node.Taglist["-customizable"]);
            Assert.Single(node.Taglist);
            // With no Tags set, the list is empty rather than throwing.
            Assert.Empty(new DbNode().Taglist);
        }

        [Fact]
        public void JsonOfTheDataInterfacesKeepsEveryField()
        {
            var db = SerializationService.DeserializeDbFromJSON(Catalogue.Json());
            var item = db.Find(3100);
            Assert.Equal(2, item.GroupId);
            Assert.Equal(310, item.ParentId);
            Assert.Equal("FDV 400x300", item.Name);
            var width = item.Parameters.Single(p => p.ParameterId == Catalogue.Width);
            Assert.Equal(("Width", "400", 2, 12, 3100L), (width.Name, width.Value, width.Type, width.RevitGroupId, width.SubgroupId));
            // A top-level node has no parent, and an unknown id gives null.
            Assert.Null(db.Find(10).ParentId);
            Assert.Null(db.Find(999));
        }

        [Fact]
        public void MergeCombinesGroupsAndReplacesPresentSubgroups()
        {
            var db = SerializationService.DeserializeDbFromJSON(Catalogue.Json());
            var update = new Database();
            update.Groups.Add(new DbNode { Id = 2, Subgroups = { new DbNode { Id = 110, Version = 5 }, new DbNode { Id = 120 } } });
            update.Groups.Add(new DbNode { Id = 3, Subgroups = { new DbNode { Id = 130 } } });
            db.Merge(update);
            // The new group 3 is appended after the existing ones.
            Assert.Equal(new[] { 1, 2, 3 }, db.Groups.Select(g => g.Id));
            // Group 2 takes the update's subgroup list whole, so subgroup 310 and its item 3100
            // are dropped.
            Assert.Equal(new[] { 110, 120 }, db.Groups[1].Subgroups.Select(g => g.Id));
            Assert.Equal(5, db.Find(110).Version);
            Assert.Null(db.Find(3100));
            Assert.NotNull(db.Find(130));
        }

        [Fact]
        public void TagsAttachToLeavesAndNodesAndAddTheEffectiveArea()
        {
            var db = SerializationService.DeserializeDbFromJSON(Catalogue.Json());
            IxberiaApplication.LoadTags(db);
            var onyx = db.Find(1000);
            Assert.True(onyx.Parameters.Single(p => p.ParameterId == Catalogue.Voltage).Taglist.ContainsKey("-filter"));
            // Only fan items get the effective area; Onyx does not.
            Assert.DoesNotContain(onyx.Parameters, p => p.ParameterId == Catalogue.Area);
            foreach (var id in new[] { 3100, 3101 })
            {
                var area = db.Find(id).Parameters.Single(p => p.ParameterId == Catalogue.Area);
                // The added area is an instance parameter (1), and its RevitGroupId is the item's
                // own id.
                Assert.Equal((1, id, "uiEffectiveSurfaceV330"), (area.InstanceType, area.RevitGroupId, area.Taglist["-calc"]));
            }
            Assert.Equal("%-width%x%-height%", db.Find(210).Taglist["-customizable"]);
            Assert.Null(db.Find(310).Tags);
        }
    }
}

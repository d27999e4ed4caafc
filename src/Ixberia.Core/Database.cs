/*
 * The catalogue as the add-in holds it: a Database of group nodes, each DbNode holding parameters
 * and subgroups to any depth. It reads the JSON that the data interfaces write (IxberiaUpdate with
 * Groups, Subgroups and Parameters) and the ixberia.data file. Tags is a space-separated string of
 * "-key" or "-key(argument)" flags, attached after loading; Taglist is that string parsed.
 * The classes live in the namespace Ixberia so that both Ixberia.Core and Ixberia.AddIn reach them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace Ixberia
{
    public static class TagParser
    {
        /// <summary>
        /// A key with its argument in parentheses, or with none: "-min(150)" gives "-min" and
        /// "150", "-customizable(%-width%x%-height%)" gives "%-width%x%-height%", "-h" gives "".
        /// </summary>
        private static readonly Regex tagRegex = new Regex(@"(-\w+)(?:\(([^)]*)\))?");

        public static Dictionary<string, string> Parse(string tags)
        {
            var list = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(tags)) return list;
            foreach (Match m in tagRegex.Matches(tags))
            {
                list[m.Groups[1].Value] = m.Groups[2].Value;
            }
            return list;
        }
    }

    public class Parameter
    {
        public Guid ParameterId { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public int Type { get; set; }
        public int RevitGroupId { get; set; }
        public int InstanceType { get; set; }
        public long SubgroupId { get; set; }
        public string Tags { get; set; }

        [JsonIgnore]
        public Dictionary<string, string> Taglist => TagParser.Parse(Tags);

        public Parameter Clone()
        {
            return (Parameter)MemberwiseClone();
        }
    }

    public class DbNode
    {
        public int Id { get; set; }
        public int GroupId { get; set; }
        public int? ParentId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int Version { get; set; }
        public List<Parameter> Parameters { get; set; } = new List<Parameter>();
        public List<DbNode> Subgroups { get; set; } = new List<DbNode>();
        public string Tags { get; set; }

        [JsonIgnore]
        public Dictionary<string, string> Taglist => TagParser.Parse(Tags);

        /// <summary>
        /// The node itself or the first node below it, depth first, whose Id is id; null when none.
        /// </summary>
        public static DbNode Find(DbNode node, long id)
        {
            if (node == null) return null;
            if (node.Id == id) return node;
            foreach (var sub in node.Subgroups ?? new List<DbNode>())
            {
                var found = Find(sub, id);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// The nodes without subgroups at or below node, in tree order.
        /// </summary>
        public static IEnumerable<DbNode> FindLeafs(DbNode node)
        {
            if (node.Subgroups == null || node.Subgroups.Count == 0)
                return new[] { node };
            return node.Subgroups.SelectMany(FindLeafs);
        }

        public IEnumerable<DbNode> FindLeafs()
        {
            return FindLeafs(this);
        }
    }

    public class Database
    {
        public List<DbNode> Groups { get; set; } = new List<DbNode>();

        public DbNode Find(long id)
        {
            return Groups.Select(g => DbNode.Find(g, id)).FirstOrDefault(n => n != null);
        }

        public bool IsEmpty()
        {
            return Groups == null || Groups.Count == 0;
        }

        /// <summary>
        /// Takes in the groups of other: a group new to this database is added whole; for a group
        /// of the same Id each subgroup of other replaces the one of the same Id, or is added.
        /// </summary>
        public void Merge(Database other)
        {
            foreach (var group in other.Groups)
            {
                var mine = Groups.FirstOrDefault(g => g.Id == group.Id);
                if (mine == null)
                {
                    Groups.Add(group);
                    continue;
                }
                foreach (var sub in group.Subgroups)
                {
                    int index = mine.Subgroups.FindIndex(s => s.Id == sub.Id);
                    if (index >= 0) mine.Subgroups[index] = sub;
                    else mine.Subgroups.Add(sub);
                }
            }
        }
    }
}

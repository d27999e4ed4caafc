/*
 * Builds a tree of groups, subgroups and typed parameters from the database and copies it into the
 * ClassDefinitions types, or draws the next value of a database sequence. Each public method opens
 * its own context, using Settings.connectionString or building one when it is empty, and turns
 * lazy loading off so that related rows arrive only through explicit queries. getTreeAsJson
 * chooses the groups by version and optional ids, then reads their root subgroups. The recursive
 * helpers receive the caller's context and must finish before it is disposed. AllIxberia builds
 * the same tree without filters and returns the object instead of JSON.
 */
using System.Collections.Generic;
using System.Linq;
using ClassDefinitions;
using AldeTia.EntityFramework;
using AldeTia.EntityUtils;
using Newtonsoft.Json;

/*
 * 
 * |--IxberiaUpdate
 * |--Groups 
 * |--Subgroups
 * |--Params
*/
namespace AldeTia.EF_interface
{
    /// <summary>
    /// Holds no fields, so calls share no state beyond Settings and the database.
    /// </summary>
    public static class GetFromDB
    {
        public static long GetGroupId()
        {
            using (var context = new revitEntities(string.IsNullOrEmpty(Settings.connectionString) ? Settings.CreateConnectionString() : Settings.connectionString))
            {
                context.Configuration.LazyLoadingEnabled = false;
                // Each call advances the group sequence, so an id that is drawn but never used is
                // skipped for good.
                var result = context.p_GetNextSequence_GroupIdSeq();
                // Single requires exactly one row from the procedure and throws otherwise.
                return result.Single().Value;
            }
        }

        public static long GetSubgroupParameterId()
        {
            using (var context = new revitEntities(string.IsNullOrEmpty(Settings.connectionString) ? Settings.CreateConnectionString() : Settings.connectionString))
            {
                context.Configuration.LazyLoadingEnabled = false;
                var result = context.p_GetNextSequence_SubGroupParameterIdSeq();
                return result.Single().Value;
            }
        }

        public static string GetCurrentGroupList()
        {
            // Version 0 with onlyCurrentList true returns every group above version 0 with its
            // root subgroups, but without their parameters or nested subgroups.
            return getTreeAsJson(0, null, null, true);
        }

        /// <summary>
        /// pVersion is the version the caller already holds. Only rows with a higher Version are
        /// returned, and the result is null when a group id is given and no group matches.
        /// </summary>
        public static string UpdateIxberia(int pVersion, int? pGroupId = null, int? pSubGroupId = null)
        {
            return getTreeAsJson(pVersion, pGroupId, pSubGroupId);
        }

        private static string getTreeAsJson(int pVersion, int? pGroupId = null, int? pSubGroupId = null, bool onlyCurrentList = false)
        {
            using (var context = new revitEntities(string.IsNullOrEmpty(Settings.connectionString) ? Settings.CreateConnectionString() : Settings.connectionString))
            {
                context.Configuration.LazyLoadingEnabled = false;
                IxberiaUpdate ixberiaUpdate = new IxberiaUpdate();
                List<EntityFramework.Group> lGrupos = new List<EntityFramework.Group>();
                if (pGroupId == null)
                {
                    // With no ids, the filter is on the group's own Version. A subgroup changed
                    // under an unchanged group is therefore not reached.
                    if (pSubGroupId == null)
                        lGrupos = context.Group.Where(s => s.Version > pVersion).ToList();
                    else
                        lGrupos =
                            context.Group.Join(context.Subgroup, s => s.Id, c => c.GroupId, (s, c) => new {s, c})
                                .Where(pair => pair.c.Id == pSubGroupId && pair.c.Version > pVersion)
                                .Select(pair => pair.s).ToList();
                }
                else
                {
                    EntityFramework.Group currentGroup;
                    if (pSubGroupId == null)
                        currentGroup = context.Group.Where(s => s.Id == pGroupId && s.Version > pVersion).FirstOrDefault();
                    else
                        currentGroup =
                            context.Group.Join(context.Subgroup, s => s.Id, c => c.GroupId, (s, c) => new {s, c})
                                .Where(pair => pair.c.Id == pSubGroupId && pair.s.Id == pGroupId && pair.c.Version > pVersion)
                                .Select(pair => pair.s).FirstOrDefault();

                    // Returns null rather than an empty update, so callers must handle null before
                    // they parse.
                    if (currentGroup == null)
                        return null;

                    lGrupos.Add(currentGroup);
                }

                foreach (var g in lGrupos)
                {
                    var group = new ClassDefinitions.Group();
                    group.Description = g.Description;
                    group.Id = g.Id;
                    group.Name = g.Name;
                    group.Version = g.Version;

                    var subGroups = new List<EntityFramework.Subgroup>();
                    // Root subgroups only (ParentId null); nested ones come through GetSubGroups.
                    if (pSubGroupId == null)
                    {
                        subGroups = context.Subgroup.Where(s =>
                            s.GroupId == g.Id &&
                            s.ParentId == null && s.Version > pVersion).ToList();
                    }
                    else
                    {
                        // Because ParentId must be null, a nested subgroup id matches nothing
                        // here. For example, asking for a child subgroup 7 returns its group with
                        // no subgroups.
                        subGroups = context.Subgroup.Where(s =>
                            s.GroupId == g.Id && s.Id == pSubGroupId &&
                            s.ParentId == null && s.Version > pVersion).ToList();
                    }

                    foreach (var sg in subGroups)
                    {
                        var subGroup = new ClassDefinitions.Subgroup();
                        subGroup.Id = sg.Id;
                        subGroup.Name = sg.Name;
                        subGroup.Description = sg.Description;
                        subGroup.GroupId = sg.GroupId;
                        subGroup.Version = sg.Version;
                        subGroup.ParentId = sg.ParentId;
                        // Children and parameters below a root subgroup carry no version filter. A
                        // root newer than pVersion therefore brings its whole subtree, whatever
                        // the children's versions.
                        if (!onlyCurrentList)
                        {
                            subGroup.Parameters = GetSubGroupParameters(sg.Id, context);
                            subGroup.Subgroups = GetSubGroups(sg.Id, context);
                        }
                        group.Subgroups.Add(subGroup);
                    }

                    ixberiaUpdate.Groups.Add(group);
                }

                // Serialisation runs inside the using block, after every query has run on the open
                // context.
                return JsonConvert.SerializeObject(ixberiaUpdate);

            }
        }

        /// <summary>
        /// Issues one query per subgroup, so a tree with n subgroups costs n parameter queries.
        /// </summary>
        private static List<Param> GetSubGroupParameters(long pIdSubgroup, revitEntities context)
        {
            List<Param> lParams = new List<Param>();
            var subGroupParameters = context.SubgroupParameter.Where(s => s.SubgroupId == pIdSubgroup).ToList();
            foreach (var p in subGroupParameters)
            {
                var param = new Param();
                param.Name = p.Name;
                param.ParameterId = p.ParameterId.Value;
                param.SubgroupId = p.SubgroupId;
                param.Value = p.Value;
                param.RevitGroupId = p.RevitGroupId;
                param.InstanceType = p.InstanceType;
                // Maps the stored integer code to ValType: for example, ValueType 2 gives
                // DecimalType. A code outside 0–6 leaves Type untouched by this switch.
                switch (p.ValueType)
                {
                    case 0:
                        param.Type = ValType.StringType;
                        break;
                    case 1:
                        param.Type = ValType.IntType;
                        break;
                    case 2:
                        param.Type = ValType.DecimalType;
                        break;
                    case 3:
                        param.Type = ValType.BooleanType;
                        break;
                    case 4:
                        param.Type = ValType.GuidType;
                        break;
                    case 5:
                        param.Type = ValType.ImagePathType;
                        break;
                    case 6:
                        param.Type = ValType.PDFUrlType;
                        break;
                }
                lParams.Add(param);
            }

            return lParams;
        }

        /// <summary>
        /// pIdSubgroup is the parent id. The method recurses depth first through ParentId links and
        /// ends only if those links contain no cycle. Each child costs one parameter query and one
        /// child query.
        /// </summary>
        private static List<ClassDefinitions.Subgroup> GetSubGroups(long pIdSubgroup, revitEntities context)
        {
            List<ClassDefinitions.Subgroup> lSubgroups = new List<ClassDefinitions.Subgroup>();
            var subGroups = context.Subgroup.Where(s => s.ParentId == pIdSubgroup).ToList();
            foreach (var sg in subGroups)
            {
                var subgroup = new ClassDefinitions.Subgroup();
                subgroup.Name = sg.Name;
                subgroup.Id = sg.Id;
                subgroup.Description = sg.Description;
                subgroup.GroupId = sg.GroupId;
                subgroup.Version = sg.Version;
                subgroup.ParentId = sg.ParentId;
                subgroup.Parameters = GetSubGroupParameters(sg.Id, context);
                subgroup.Subgroups = GetSubGroups(sg.Id, context);
                lSubgroups.Add(subgroup);
            }
            return lSubgroups;
        }

        /// <summary>
        /// Ignores versions and returns every group with all its subgroups and parameters. The
        /// result holds ClassDefinitions copies, so it stays usable after the context is disposed.
        /// </summary>
        public static ClassDefinitions.IxberiaUpdate AllIxberia()
        {
            using (var context = new revitEntities(string.IsNullOrEmpty(Settings.connectionString) ? Settings.CreateConnectionString() : Settings.connectionString))
            {
                context.Configuration.LazyLoadingEnabled = false;
                ClassDefinitions.IxberiaUpdate ixberiaUpdate = new IxberiaUpdate();
                // The identity Select loads every group row in one query.
                var lGrupos = context.Group.Select(s => s).ToList();
                foreach (var g in lGrupos)
                {
                    var group = new ClassDefinitions.Group();
                    group.Description = g.Description;
                    group.Id = g.Id;
                    group.Name = g.Name;
                    group.Version = g.Version;

                    // As in getTreeAsJson, only root subgroups are taken here, and nesting is
                    // filled by GetSubGroups.
                    var subGroups = context.Subgroup.Where(s => s.GroupId == g.Id && s.ParentId == null).ToList();

                    foreach (var sg in subGroups)
                    {
                        var subGroup = new ClassDefinitions.Subgroup();
                        subGroup.Name = sg.Name;
                        subGroup.Id = sg.Id;
                        subGroup.Description = sg.Description;
                        subGroup.GroupId = sg.GroupId;
                        subGroup.Version = sg.Version;
                        subGroup.ParentId = sg.ParentId;
                        subGroup.Parameters = GetSubGroupParameters(sg.Id, context);
                        subGroup.Subgroups = GetSubGroups(sg.Id, context);
                        group.Subgroups.Add(subGroup);
                    }

                    ixberiaUpdate.Groups.Add(group);
                }

                return ixberiaUpdate;
            }
        }
    }
}

/*
 * Reads the product-parameter tables through a fresh Entity Framework context per public call and
 * either returns stored JSON or builds a tree of Group, Subgroup and Param objects. Each public
 * method opens its own context from the cached connection string, or a newly created one when none
 * is cached, and turns lazy loading off, so children are fetched only by explicit queries.
 * GetSubGroups and GetSubGroupParameters take the caller's open context and must run before it is
 * disposed. Version filters keep only rows whose Version is greater than the caller's.
 */
using CustomerData_DataInterface.EntityFramework;
using CustomerData_DataInterface.EntityUtils;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ClassDefinitions;
using Group = ClassDefinitions.Group;
using Subgroup = ClassDefinitions.Subgroup;

namespace CustomerData_DataInterface.EF_interface
{
    public static class GetFromDB
    {
        #region getnextval not used here

        /// <summary>
        /// Takes the next value of the group-id sequence through the stored procedure, so each call
        /// returns a new id even if it is never used.
        /// </summary>
        public static Int64 GetGroupId()
        {
            using (revitEntities_Ixberia context = new revitEntities_Ixberia(string.IsNullOrEmpty(EntityUtils.Settings.connectionString) ?
                                EntityUtils.Settings.CreateConnectionString() : EntityUtils.Settings.connectionString))
            {
                context.Configuration.LazyLoadingEnabled = false;
                var gp_id = context.p_GetNextSequence_GroupIdSeq();
                // Single requires the procedure to return exactly one row and throws otherwise.
                var d = gp_id.Single();
                return (long)d;
            }
        }

        /// <summary>
        /// Same as GetGroupId, but draws from the subgroup-parameter sequence, which is a separate
        /// counter.
        /// </summary>
        public static Int64 GetSubgroupParameterId()
        {
            using (revitEntities_Ixberia context = new revitEntities_Ixberia(string.IsNullOrEmpty(EntityUtils.Settings.connectionString) ?
                                EntityUtils.Settings.CreateConnectionString() : EntityUtils.Settings.connectionString))
            {
                context.Configuration.LazyLoadingEnabled = false;
                var nextParameterIdSeq = context.p_GetNextSequence_SubGroupParameterIdSeq();
                var d = nextParameterIdSeq.Single();
                return (long)d;
            }
        }

        #endregion

        /// <summary>
        /// asynchronous method for updating customer data
        /// obsolete
        /// </summary>
        /// <returns></returns>
        public static async Task<string> UpdateCustomerDataOld(int pVersion, int? pGroupId = null, int? pSubGroupId = null)
        {
            // Passes onlyCurrentList as false, so the result includes parameters and nested
            // subgroups, and it is null when a group id is given but no group matches.
            return await getTreeAsJson(pVersion, pGroupId, pSubGroupId);
        }

        /// <summary>
        /// The group row with Id 0 holds the path in its Description; GetCurrentGroupList leaves
        /// that row out by asking for Id greater than 0.
        /// </summary>
        public static async Task<string> getServerPath()
        {
            using (revitEntities_Ixberia context = new revitEntities_Ixberia(string.IsNullOrEmpty(EntityUtils.Settings.connectionString) ?
                EntityUtils.Settings.CreateConnectionString() : EntityUtils.Settings.connectionString))
            {
                context.Configuration.LazyLoadingEnabled = false;
                var ret = new IxberiaUpdate();
                // FirstOrDefaultAsync gives null when no row with Id 0 exists.
                string serverPath = await context.Group.Where(s => s.Id == 0).Select(s => s.Description).FirstOrDefaultAsync();
                return serverPath;
            }
        }

        /// <summary>
        /// asynchronous method for updating customer data
        /// </summary>
        /// <returns></returns>
        public static async Task<string> UpdateCustomerData(int pVersion, int? pGroupId = null, int? pSubGroupId = null)
        {
            var json = "";
            using (revitEntities_Ixberia context = new revitEntities_Ixberia(string.IsNullOrEmpty(EntityUtils.Settings.connectionString) ?
                EntityUtils.Settings.CreateConnectionString() : EntityUtils.Settings.connectionString))
            {
                context.Configuration.LazyLoadingEnabled = false;
                // A subgroup id takes precedence over a group id. The stored Json column is
                // returned as is, with no version filter. The result is null when the id matches
                // nothing and stays empty when neither id is given.
                if (pSubGroupId.HasValue)
                    json = await context.Subgroup.Where(s => s.Id == pSubGroupId).Select(s => s.Json).FirstOrDefaultAsync();
                else if (pGroupId.HasValue)
                    json = await context.Group.Where(s => s.Id == pGroupId).Select(s => s.Json).FirstOrDefaultAsync();
                return json;
            }
        }

        /// <summary>
        /// Reads the parameters of one subgroup, ordered by Id so the list order is stable between
        /// calls.
        /// </summary>
        private static async Task<List<Param>> GetSubGroupParameters(Int64 pIdSubgroup, revitEntities_Ixberia context)
        {
            var ret = new List<Param>();
            var subgroupPar = await context.SubgroupParameter.Where(s => s.SubgroupId == pIdSubgroup).OrderBy(s => s.Id).ToListAsync();
            foreach (SubgroupParameter gp in subgroupPar)
            {
                var p = new Param();
                p.Name = gp.Name;
                p.ParameterId = (Guid)gp.ParameterId;
                p.SubgroupId = gp.SubgroupId;
                p.Value = gp.Value;
                p.RevitGroupId = gp.RevitGroupId;
                p.InstanceType = gp.InstanceType;
                // Maps the stored numeric ValueType codes 0 to 6 onto ValType. Any other code
                // matches no case and leaves Type at whatever Param sets by default.
                switch (gp.ValueType)
                {
                    case 0: { p.Type = ValType.StringType; } break;
                    case 1: { p.Type = ValType.IntType; } break;
                    case 2: { p.Type = ValType.DecimalType; } break;
                    case 3: { p.Type = ValType.BooleanType; } break;
                    case 4: { p.Type = ValType.GuidType; } break;
                    case 5: { p.Type = ValType.ImagePathType; } break;
                    case 6: { p.Type = ValType.PDFUrlType; } break;
                }
                ret.Add(p);
            }
            return ret;
        }

        /// <summary>
        /// Builds the children of one subgroup recursively, depth first, with two extra queries per
        /// subgroup. The recursion ends only where a subgroup has no children, so ParentId links
        /// must form a tree.
        /// </summary>
        private static async Task<List<Subgroup>> GetSubGroups(Int64 pIdSubgroup, revitEntities_Ixberia context)
        {
            var ret = new List<Subgroup>();
            // Unlike the top-level queries, these children are neither ordered nor filtered by
            // version.
            var subgroups = await context.Subgroup.Where(s => s.ParentId == pIdSubgroup).ToListAsync();
            foreach (EntityFramework.Subgroup sg in subgroups)
            {
                var newSubgroup = new Subgroup();
                newSubgroup.Name = sg.Name;
                newSubgroup.Id = sg.Id;
                newSubgroup.Description = sg.Description;
                newSubgroup.GroupId = sg.GroupId;
                newSubgroup.Version = sg.Version;
                newSubgroup.ParentId = sg.ParentId;
                newSubgroup.Parameters = await GetSubGroupParameters(sg.Id, context);
                // Recurses with the child's own Id so that grandchildren are attached under it.
                newSubgroup.Subgroups = await GetSubGroups(sg.Id, context);
                ret.Add(newSubgroup);
            }
            return ret;
        }

        /// <summary>
        /// Async method for retrieving all data from subgroup (all subgroups in subgroups) - recursive
        /// </summary>
        public static async Task<ClassDefinitions.IxberiaUpdate> AllCustomerData(string projectName)
        {
            using (revitEntities_Ixberia context = new revitEntities_Ixberia(string.IsNullOrEmpty(EntityUtils.Settings.connectionString) ?
                EntityUtils.Settings.CreateConnectionString() : EntityUtils.Settings.connectionString))
            {
                context.Configuration.LazyLoadingEnabled = false;
                var ret = new IxberiaUpdate();
                List<EntityFramework.Group> groups = new List<EntityFramework.Group>();
                // Loads every group with no Id or version filter, so the Id 0 row is included too.
                groups = await context.Group.Select(s => s).ToListAsync();
                foreach (EntityFramework.Group g in groups)
                {
                    var newGroup = new Group();
                    newGroup.Description = g.Description;
                    newGroup.Id = g.Id;
                    newGroup.Name = g.Name;
                    newGroup.Version = g.Version;
                    // Only top-level subgroups, those with a null ParentId, are attached directly;
                    // deeper ones come through GetSubGroups.
                    var subGroups = await context.Subgroup.Where(s => s.GroupId == g.Id && s.ParentId == null).ToListAsync();
                    foreach (EntityFramework.Subgroup sg in subGroups)
                    {
                        var newSubgroup = new Subgroup();
                        newSubgroup.Name = sg.Name;
                        newSubgroup.Id = sg.Id;
                        newSubgroup.Description = sg.Description;
                        newSubgroup.GroupId = sg.GroupId;
                        newSubgroup.Version = sg.Version;
                        newSubgroup.ParentId = sg.ParentId;
                        newSubgroup.Parameters = await GetSubGroupParameters(sg.Id, context);
                        newSubgroup.Subgroups = await GetSubGroups(sg.Id, context);
                        newGroup.Subgroups.Add(newSubgroup);
                    }
                    ret.Groups.Add(newGroup);
                }
                return ret;
            }
        }

        /// <summary>
        /// Async - retrieving current groups and subgroups
        /// </summary>
        /// <returns></returns>
        public static async Task<string> GetCurrentGroupList()
        {
            string ret = "";
            using (revitEntities_Ixberia context = new revitEntities_Ixberia(string.IsNullOrEmpty(EntityUtils.Settings.connectionString) ?
                EntityUtils.Settings.CreateConnectionString() : EntityUtils.Settings.connectionString))
            {
                context.Configuration.LazyLoadingEnabled = false;
                var jsonRet = new IxberiaUpdate();
                // Projects to anonymous types so only the listed columns are read. The stored Json
                // and the parameters are never fetched, and the list stays one level deep.
                var groups = await context.Group.Where(s => s.Id > 0).OrderBy(s => s.Name)
                    .Select(s => new { Id = s.Id, Name = s.Name, Description = s.Description, Version = s.Version }).ToListAsync();
                foreach (var g in groups)
                {
                    var newGroup = new Group();
                    newGroup.Description = g.Description;
                    newGroup.Id = g.Id;
                    newGroup.Name = g.Name;
                    newGroup.Version = g.Version;
                    // Subgroups are sorted by name within their group, and nested subgroups are
                    // not loaded.
                    var subGroups = await context.Subgroup.Where(s => s.GroupId == g.Id && s.ParentId == null).OrderBy(s => s.Name)
                        .Select(s => new { Id = s.Id, Name = s.Name, Description = s.Description, GroupId = s.GroupId, Version = s.Version, ParentId = s.ParentId }).ToListAsync();
                    foreach (var sg in subGroups)
                    {
                        var newSubgroup = new Subgroup();
                        newSubgroup.Id = sg.Id;
                        newSubgroup.Name = sg.Name;
                        newSubgroup.Description = sg.Description;
                        newSubgroup.GroupId = sg.GroupId;
                        newSubgroup.Version = sg.Version;
                        newSubgroup.ParentId = sg.ParentId;
                        newGroup.Subgroups.Add(newSubgroup);
                    }
                    jsonRet.Groups.Add(newGroup);
                }
                // Serializes even when no groups exist, giving a JSON object with an empty group
                // list rather than null.
                ret = JsonConvert.SerializeObject(jsonRet);
                return ret;
            }
        }

        #region subgroup navigation/read methods

        /// <summary>
        /// Async - retrieving group and subgroup parameter data
        /// </summary>
        /// <returns></returns>
        public static async Task<string> getTreeAsJson(int pVersion, int? pGroupId = null, int? pSubGroupId = null, bool onlyCurrentList = false)
        {
            string ret = "";
            using (revitEntities_Ixberia context = new revitEntities_Ixberia(string.IsNullOrEmpty(EntityUtils.Settings.connectionString) ?
                EntityUtils.Settings.CreateConnectionString() : EntityUtils.Settings.connectionString))
            {
                context.Configuration.LazyLoadingEnabled = false;
                var ret1 = new IxberiaUpdate();
                List<EntityFramework.Group> groups = new List<EntityFramework.Group>();
                // Chooses which groups to read. With no ids, every group newer than pVersion is
                // read. With only a subgroup id, the owning group is found through a join, but the
                // version test applies to the subgroup, not the group. With a group id, the single
                // group is looked up.
                if (!pGroupId.HasValue && !pSubGroupId.HasValue)
                    groups = await context.Group.Where(s => s.Version > pVersion).OrderBy(s => s.Name).ToListAsync();
                else if (!pGroupId.HasValue)
                    groups = await context.Group.Join(context.Subgroup, s => s.Id, c => c.GroupId, (s, c) => new { s, c }).Where(s => s.c.Id == pSubGroupId && s.c.Version > pVersion).OrderBy(s => s.s.Name).Select(h => h.s).ToListAsync();
                else
                {
                    EntityFramework.Group group = null;

                    // Without a subgroup id the group's own Version is tested. With one, the join
                    // requires that the subgroup belongs to that group and that the subgroup's
                    // Version is newer.
                    if (!pSubGroupId.HasValue)
                        group = await context.Group.Where(s => s.Id == pGroupId && s.Version > pVersion).OrderBy(s => s.Name).FirstOrDefaultAsync();
                    else
                        group = await context.Group.Join(context.Subgroup, s => s.Id, c => c.GroupId, (s, c) => new { s, c }).Where(s => s.c.Id == pSubGroupId
                            && s.s.Id == pGroupId && s.c.Version > pVersion).OrderBy(s => s.s.Name).Select(h => h.s).FirstOrDefaultAsync();
                    // Only this branch returns null on no match; the other branches serialize an
                    // empty list instead.
                    if (group != null)
                        groups.Add(group);
                    else
                        return null;
                }


                // Example: with pVersion 3, a group at version 5 whose only top-level subgroup is
                // at version 2 is still returned, with an empty Subgroups list, because subgroups
                // are filtered separately below.
                foreach (EntityFramework.Group g in groups)
                {
                    var newGroup = new Group();
                    newGroup.Description = g.Description;
                    newGroup.Id = g.Id;
                    newGroup.Name = g.Name;
                    newGroup.Version = g.Version;
                    List<EntityFramework.Subgroup> subGroups = new List<EntityFramework.Subgroup>();
                    // With a subgroup id, ParentId must also be null, so an id of a nested
                    // subgroup yields its group with no subgroups attached.
                    if (!pSubGroupId.HasValue)
                        subGroups = await context.Subgroup.Where(s => s.GroupId == g.Id && s.ParentId == null && s.Version > pVersion).OrderBy(s => s.Name).ToListAsync();
                    else
                        subGroups = await context.Subgroup.Where(s => s.GroupId == g.Id && s.ParentId == null && s.Id == pSubGroupId && s.Version > pVersion).OrderBy(s => s.Name).ToListAsync();

                    foreach (EntityFramework.Subgroup sg in subGroups)
                    {
                        var newSubgroup = new Subgroup();
                        newSubgroup.Name = sg.Name;
                        newSubgroup.Id = sg.Id;
                        newSubgroup.Description = sg.Description;
                        newSubgroup.GroupId = sg.GroupId;
                        newSubgroup.Version = sg.Version;
                        newSubgroup.ParentId = sg.ParentId;
                        // When onlyCurrentList is true, the parameter and child queries are
                        // skipped, and those properties keep whatever Subgroup sets by default.
                        if (!onlyCurrentList)
                        {
                            newSubgroup.Parameters = await GetSubGroupParameters(sg.Id, context);
                            newSubgroup.Subgroups = await GetSubGroups(sg.Id, context);
                        }
                        newGroup.Subgroups.Add(newSubgroup);
                    }
                    ret1.Groups.Add(newGroup);
                }
                // Serialization happens inside the using block, while the context is still open.
                ret = JsonConvert.SerializeObject(ret1);
                return ret;
            }
        }

        #endregion
    }
}

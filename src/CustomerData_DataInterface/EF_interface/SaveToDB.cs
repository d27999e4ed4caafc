/*
 * Writes spreadsheet imports and JSON snapshots back to the database, each call in its own
 * short-lived context built from Settings.connectionString. UpdateGroupFromExcel sets the version
 * of an existing group and inserts the given subgroup and parameter rows. UpdateGroupJSON and
 * UpdateSubGroupJSON fetch a tree as JSON through GetFromDB.getTreeAsJson before opening their
 * context, then store it on the matching row. All saves go through ContextUtil.SaveContext.
 */
using System;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using CustomerData_DataInterface.EntityUtils;
using static CustomerData_DataInterface.EntityUtils.Settings;

namespace CustomerData_DataInterface.EF_interface
{
    public static class SaveToDB
    {

        /// <summary>
        /// The group must already exist under groupName; otherwise FirstOrDefault returns null and
        /// the version assignment throws. Subgroup ids are taken from the spreadsheet's idTree as
        /// they are, while each parameter id is drawn one at a time from
        /// GetFromDB.GetSubgroupParameterId. Returns 0 after a successful save and -1 when the save
        /// throws, in which case nothing is stored.
        /// </summary>
        public static int UpdateGroupFromExcel(ArrayList tree, ArrayList parameters, int version, string groupName)
        {
            using (EntityFramework.revitEntities_Ixberia context = new EntityFramework.revitEntities_Ixberia(string.IsNullOrEmpty(connectionString) ? CreateConnectionString() : connectionString))
            {
                // Lazy loading is off, so reading the group does not pull in its subgroups.
                context.Configuration.LazyLoadingEnabled = false;
                var groupToDB = context.Group.Where(s => s.Name == groupName).FirstOrDefault();
                groupToDB.Version = version;
                // The group is already tracked from the query. Setting Modified marks every column
                // for update, not only Version.
                context.Group.Attach(groupToDB);
                context.Entry(groupToDB).State = System.Data.Entity.EntityState.Modified;

                // A node's ParentId is another node's idTree, so a node with idTree 12 and
                // idParent 10 sits under the subgroup whose Id is 10.
                foreach (RevitFamilyModel.ExcelTree td in tree)
                {

                    var subgroupToDB = new EntityFramework.Subgroup
                    {
                        Id = td.idTree,
                        GroupId = groupToDB.Id,
                        Name = td.name,
                        ParentId = td.idParent,
                        Version = td.version

                    };


                    context.Subgroup.Add(subgroupToDB);
                }
                foreach (RevitFamilyModel.ExcelParameter ep in parameters)
                {

                    // SubgroupId is ep.idTree, the same number used as a subgroup Id above.
                    // Convert.ToString renders the dynamic value with the current culture, so 2.5
                    // may be stored as "2,5".
                    var subgroupParameterToDB = new EntityFramework.SubgroupParameter
                    {
                        Id = GetFromDB.GetSubgroupParameterId(),
                        SubgroupId = ep.idTree,
                        Name = ep.name,
                        Value = Convert.ToString(ep.val),
                        InstanceType = ep.instance,
                        ValueType = ep.dbType,
                        ParameterId = ep.Guid,
                        RevitGroupId = ep.group
                    };
                    context.SubgroupParameter.Add(subgroupParameterToDB);
                }

                // Any exception from the save, including the validation exception rethrown by
                // SaveContext, is caught here and reported as -1.
                try
                {
                    ContextUtil.SaveContext(context);
                    return 0;
                }
                catch { return -1; }
            }

        }

        /// <summary>
        /// Returns 0 after a successful save and -1 when the save throws. The JSON for the whole
        /// group is computed before the context opens. A groupId with no row makes the Json
        /// assignment throw instead of returning -1, because that step runs outside the try.
        /// </summary>
        public static async Task<int> UpdateGroupJSON(int groupId) 
        {
            string json = await GetFromDB.getTreeAsJson(0, groupId, null, false);
            using (EntityFramework.revitEntities_Ixberia context = new EntityFramework.revitEntities_Ixberia(string.IsNullOrEmpty(connectionString) ? CreateConnectionString() : connectionString))
            {
                context.Configuration.LazyLoadingEnabled = false;
                var updatedGroup = context.Group.Where(s => s.Id == groupId).FirstOrDefault();
                updatedGroup.Json = json;
                context.Group.Attach(updatedGroup);
                context.Entry(updatedGroup).State = System.Data.Entity.EntityState.Modified;
                try
                {
                    ContextUtil.SaveContext(context);
                    return 0;
                }
                catch { return -1; }
            }
        }
        /// <summary>
        /// Same steps as UpdateGroupJSON, but getTreeAsJson receives the subgroup id in place of
        /// the group id, and the Subgroup row with that id is the one updated.
        /// </summary>
        public static async Task<int> UpdateSubGroupJSON(int subgroupId)
        {
            string json = await GetFromDB.getTreeAsJson(0, null, subgroupId, false);
            using (EntityFramework.revitEntities_Ixberia context = new EntityFramework.revitEntities_Ixberia(string.IsNullOrEmpty(connectionString) ? CreateConnectionString() : connectionString))
            {
                context.Configuration.LazyLoadingEnabled = false;
                var updatedSubgroup = context.Subgroup.Where(s => s.Id == subgroupId).FirstOrDefault();
                updatedSubgroup.Json = json;
                context.Subgroup.Attach(updatedSubgroup);
                context.Entry(updatedSubgroup).State = System.Data.Entity.EntityState.Modified;
                try
                {
                    ContextUtil.SaveContext(context);
                    return 0;
                }
                catch { return -1; }
            }
        }
    }
}

/*
 * Updates one existing group from spreadsheet data: it finds the group by name, sets its Version,
 * adds each tree node as a new subgroup and each row as a new subgroup parameter, then saves
 * everything through one context. Subgroup Ids come straight from idTree, so parameters can
 * reference them by that number before saving.
 */
using System;
using System.Collections;
using System.Linq;
using AldeTia.EntityFramework;
using AldeTia.EntityUtils;

namespace AldeTia.EF_interface
{
    public static class SaveToDB
    {
        /// <summary>
        /// Returns 0 after a successful save and -1 when the save throws, in which case nothing is
        /// stored.
        /// </summary>
        public static int UpdateGroupFromExcel(ArrayList tree, ArrayList parameters, int version, string groupName)
        {
            using (revitEntities context = new revitEntities(string.IsNullOrEmpty(Settings.connectionString) ? Settings.CreateConnectionString()
                                                                                                              : Settings.connectionString))
            {
                context.Configuration.LazyLoadingEnabled = false;
                // Only the first group with this name is updated.
                Group g = context.Group.Where(s => s.Name == groupName).FirstOrDefault();
                g.Version = version;
                context.Group.Attach(g);
                // Modified state makes the save write every group column, not only Version.
                context.Entry(g).State = System.Data.Entity.EntityState.Modified;
                Subgroup sg;
                foreach (RevitFamilyModel.ExcelTree subgroup in tree)
                {
                    sg = new Subgroup();
                    sg.Id = subgroup.idTree;
                    sg.GroupId = g.Id;
                    sg.Name = subgroup.name;
                    sg.ParentId = subgroup.idParent;
                    sg.Version = subgroup.version;
                    context.Subgroup.Add(sg);
                }
                SubgroupParameter sp;
                // Each ArrayList item is cast by foreach, so an item of another type throws
                // InvalidCastException.
                foreach (RevitFamilyModel.ExcelParameter p in parameters)
                {
                    sp = new SubgroupParameter();
                    sp.Id = GetFromDB.GetSubgroupParameterId();
                    sp.SubgroupId = p.idTree;
                    sp.Name = p.name;
                    // The dynamic cast chooses the Convert.ToString overload by runtime type, so a
                    // boxed double becomes text in the current culture.
                    sp.Value = Convert.ToString((dynamic)p.val);
                    sp.InstanceType = p.instance;
                    sp.ValueType = 0;
                    sp.ParameterId = p.Guid;
                    sp.RevitGroupId = p.group;
                    context.SubgroupParameter.Add(sp);
                }
                try
                {
                    ContextUtil.SaveContext(context);
                    return 0;
                }
                catch
                {
                    return -1;
                }
            }
        }
    }
}

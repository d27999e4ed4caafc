/*
 * Entity for one node of a group's subgroup tree. GroupId ties the node to its group and ParentId
 * to another node; ParentId is null for a node with no parent. Subgroup1 and Subgroup2 are the
 * collection end and the single end of the self-reference, and both collections start empty.
 */
namespace CustomerData_DataInterface.EntityFramework
{
    using System;
    using System.Collections.Generic;
    
    public class Subgroup
    {
        public Subgroup()
        {
            this.Subgroup1 = new HashSet<Subgroup>();
            this.SubgroupParameter = new HashSet<SubgroupParameter>();
        }
    
        public long Id { get; set; }
        public long GroupId { get; set; }
        public Nullable<long> ParentId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int Version { get; set; }
        public string Json { get; set; }
    
        public virtual Group Group { get; set; }
        public virtual ICollection<Subgroup> Subgroup1 { get; set; }
        public virtual Subgroup Subgroup2 { get; set; }
        public virtual ICollection<SubgroupParameter> SubgroupParameter { get; set; }
    }
}

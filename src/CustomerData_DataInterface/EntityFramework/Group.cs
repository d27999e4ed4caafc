/*
 * Entity for one group row: name, description, version, a stored JSON snapshot, and its subgroups.
 * The subgroup set starts empty, so adding to it never meets null.
 */
namespace CustomerData_DataInterface.EntityFramework
{
    using System;
    using System.Collections.Generic;
    
    public class Group
    {
        public Group()
        {
            this.Subgroup = new HashSet<Subgroup>();
        }
    
        public long Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int Version { get; set; }
        public string Json { get; set; }
    
        public virtual ICollection<Subgroup> Subgroup { get; set; }
    }
}

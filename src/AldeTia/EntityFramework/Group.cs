/*
 * Top-level parameter group; its Subgroup collection starts as an empty set, so a new group can
 * take children before it is saved.
 */
namespace AldeTia.EntityFramework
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
    
        public virtual ICollection<Subgroup> Subgroup { get; set; }
    }
}

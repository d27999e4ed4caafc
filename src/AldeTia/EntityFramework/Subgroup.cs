/*
 * Subgroup that belongs to one Group by GroupId and may also sit under another subgroup through
 * the nullable ParentId.
 */
namespace AldeTia.EntityFramework
{
    using System;
    using System.Collections.Generic;
    
    public class Subgroup
    {
        public Subgroup()
        {
            // Both collections start empty, so children and parameters can be added before the
            // first save.
            this.Subgroup1 = new HashSet<Subgroup>();
            this.SubgroupParameter = new HashSet<SubgroupParameter>();
        }
    
        public long Id { get; set; }
        public long GroupId { get; set; }
        public Nullable<long> ParentId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int Version { get; set; }
    
        public virtual Group Group { get; set; }
        /// <summary>
        /// Subgroup1 and Subgroup2 are the two ends of a self-reference on this type: a collection
        /// of subgroups and a single subgroup.
        /// </summary>
        public virtual ICollection<Subgroup> Subgroup1 { get; set; }
        public virtual Subgroup Subgroup2 { get; set; }
        public virtual ICollection<SubgroupParameter> SubgroupParameter { get; set; }
    }
}

/*
 * Parameter row attached to one subgroup through SubgroupId; its value is held as a string, and
 * integer fields give its type and placement.
 */
namespace AldeTia.EntityFramework
{
    using System;
    
    public class SubgroupParameter
    {
        public long Id { get; set; }
        public long SubgroupId { get; set; }
        /// <summary>
        /// Nullable, so a parameter can exist without a Guid.
        /// </summary>
        public Nullable<System.Guid> ParameterId { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public int ValueType { get; set; }
        public int RevitGroupId { get; set; }
        public int InstanceType { get; set; }
    
        public virtual Subgroup Subgroup { get; set; }
    }
}

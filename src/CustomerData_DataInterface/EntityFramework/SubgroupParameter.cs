/*
 * Entity for one parameter of a subgroup node, linked by SubgroupId. Value is stored as text,
 * while ValueType, RevitGroupId and InstanceType are integer codes copied from spreadsheet rows.
 */
namespace CustomerData_DataInterface.EntityFramework
{
    using System;
    
    public class SubgroupParameter
    {
        public long Id { get; set; }
        public long SubgroupId { get; set; }
        public Nullable<System.Guid> ParameterId { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public int ValueType { get; set; }
        public int RevitGroupId { get; set; }
        public int InstanceType { get; set; }
    
        public virtual Subgroup Subgroup { get; set; }
    }
}

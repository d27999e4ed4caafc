/*
 * Plain data classes describe a tree of parameter definitions: a IxberiaUpdate holds groups, each
 * group holds its own parameters and a list of subgroups, and each subgroup can hold parameters
 * and further subgroups to any depth. Links between levels are carried twice, once by list
 * membership and once by numeric keys (Subgroup.GroupId, Subgroup.ParentId, Param.SubgroupId).
 * Nothing here keeps the two in step, so code that builds or edits a tree must set both. The
 * classes hold no logic beyond field-backed properties and constructors that start every list
 * empty.
 */
using System;
using System.Collections.Generic;
namespace ClassDefinitions
{
    /// <summary>
    /// One parameter definition; it belongs to a subgroup only through the SubgroupId number, since
    /// it holds no reference back to its owner.
    /// </summary>
    public class Param
    {
        private Guid _paramId;
        private String _name;
        /// <summary>
        /// Stored as a string whatever Type says; no conversion or check against Type happens here.
        /// </summary>
        private String _value;
        private ValType _type;
        private int _revitGroupId;
        private int _instanceType;
        /// <summary>
        /// Int64 to match the type of Subgroup.Id, so any subgroup key fits without narrowing.
        /// </summary>
        private Int64 _subgroupId;

        public Guid ParameterId
        {
            get
            {
                return _paramId;
            }
            set
            {
                _paramId = value;
            }
        }
        public String Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        public String Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
        public ValType Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
        public int RevitGroupId
        {
            get
            {
                return _revitGroupId;
            }
            set
            {
                _revitGroupId = value;
            }
        }
        public int InstanceType
        {
            get
            {
                return _instanceType;
            }
            set
            {
                _instanceType = value;
            }
        }
        public Int64 SubgroupId
        {
            get
            {
                return _subgroupId;
            }
            set
            {
                _subgroupId = value;
            }
        }

    }
    /// <summary>
    /// A node in the subgroup tree, placed both by its GroupId and ParentId numbers and by sitting
    /// in a parent's Subgroups list.
    /// </summary>
    public class Subgroup
    {
        private Int64 _groupId;
        private Int64 _id;
        /// <summary>
        /// Nullable so a subgroup can have no parent subgroup; no check ties a non-null value to an
        /// existing Id.
        /// </summary>
        private Int64? _parentId;
        private string _name;
        private string _description;
        /// <summary>
        /// Each subgroup keeps its own Version, separate from its group's Version.
        /// </summary>
        private int _version;
        private List<Param> _parameters;
        private List<Subgroup> _subgroups;

        public Int64 GroupId
        {
            get
            {
                return _groupId;
            }
            set
            {
                _groupId = value;
            }
        }

        public Int64 Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public Int64? ParentId
        {
            get
            {
                return _parentId;
            }
            set
            {
                _parentId = value;
            }
        }
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }
        public int Version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }
        public List<Param> Parameters
        {
            get
            {
                return _parameters;
            }
            set
            {
                _parameters = value;
            }
        }
        public List<Subgroup> Subgroups
        {
            get
            {
                return _subgroups;
            }
            set
            {
                _subgroups = value;
            }
        }

        /// <summary>
        /// Lists start empty so callers can Add at once, though the public setters can replace
        /// them, including with null.
        /// </summary>
        public Subgroup()
        {
            Parameters = new List<Param>();
            Subgroups = new List<Subgroup>();
        }
        
    }
    /// <summary>
    /// Top of the hierarchy below IxberiaUpdate; parameters may sit directly on the group as well
    /// as inside its subgroups.
    /// </summary>
    public class Group
    {
        private Int64 _id;
        private String _name;
        private String _description;
        private int _version;
        private List<Param> _parameters;
        /// <summary>
        /// Only direct children are listed here; deeper subgroups are reached through each
        /// Subgroup's own Subgroups list.
        /// </summary>
        private List<Subgroup> _subgroups;

        public Int64 Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public String Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        public String Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }
        public int Version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }
        public List<Param> Parameters
        {
            get
            {
                return _parameters;
            }
            set
            {
                _parameters = value;
            }
        }
        public List<Subgroup> Subgroups
        {
            get
            {
                return _subgroups;
            }
            set
            {
                _subgroups = value;
            }
        }

        /// <summary>
        /// Same empty-list start as Subgroup.
        /// </summary>
        public Group()
        {
            Parameters = new List<Param>();
            Subgroups = new List<Subgroup>();
        }
    }

    /// <summary>
    /// Wraps a list of groups as a single object.
    /// </summary>
    public class IxberiaUpdate
    {
        private List<Group> _groups;

        public List<Group> Groups
        {
            get
            {
                return _groups;
            }
            set
            {
                _groups = value;
            }
        }

        /// <summary>
        /// Starts with an empty, non-null Groups list.
        /// </summary>
        public IxberiaUpdate()
        {
            Groups = new List<Group>();
        }

        
    }

    
}

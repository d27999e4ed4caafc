/*
 * Field-only row types for spreadsheet data: parameter rows and subgroup tree nodes, linked
 * through matching idTree values.
 */
using ClassDefinitions;
using System;

public class RevitFamilyModel
{

    public RevitFamilyModel()
    {
    }

    public class ExcelParameter
    {
        public int group;
        public string datatype;
        public int instance;
        public Guid Guid;
        public string name;
        public object val;
        public int dbType;
        public int idTree;
    }

    public class ExcelTree
    {
        public string name;
        public int idTree;
        /// <summary>
        /// Copied unchanged into a subgroup's ParentId on import.
        /// </summary>
        public int? idParent;
        public int version;
    }
}

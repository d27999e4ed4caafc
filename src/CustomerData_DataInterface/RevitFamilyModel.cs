/*
 * Holds plain rows read from spreadsheet data: tree nodes with an id, an optional parent id and a
 * version, and parameters tied to a tree node through idTree.
 */
using System;

public class RevitFamilyModel
{
	public class ExcelParameter
	{
		public int group;
		public string datatype;
		public int instance;
		public Guid Guid;
		public string name;
		public dynamic val;
		public int dbType;
		public int idTree;
	}

	public class ExcelTree
	{
		public string name;
		public int idTree;
		public Nullable<int> idParent;
		public int version;
	}
}

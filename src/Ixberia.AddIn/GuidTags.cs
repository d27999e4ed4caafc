/*
 * Applies per-node tables of parameter GUIDs and tag strings to every leaf under each matching
 * node. Existing parameters get the tag string, and missing ones are created only when the string
 * contains "-add".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixberia.AddIn
{
	public class GuidTags
	{
		public Dictionary<int, Dictionary<Guid, string>> Items { get; set; }
		string addParamKey = "-add";
		string instanceParamKey = "-instance";
		string typeParamKey = "-type";
		string textTypeKey= "-text";
		string intTypeKey = "-int";

		public void AttachToDB(Database db)
		{
			foreach (KeyValuePair<int, Dictionary<Guid, string>> node in Items)
			{
				DbNode processedItem = null;
				foreach (var grp in db.Groups)
				{
					processedItem = DbNode.Find(grp, node.Key);
					if (processedItem != null)
					{
						foreach (KeyValuePair<Guid, string> guid_tag in node.Value)
						{
							foreach (var leaf in DbNode.FindLeafs(processedItem))
							{								
								// A node id found in several groups is processed in each; an
								// existing parameter's tags are replaced, not combined.
								Parameter param = leaf.Parameters.FirstOrDefault(guid => guid.ParameterId == guid_tag.Key);
								if (param != null)
								{
									param.Tags = guid_tag.Value;
								}
								else
								{
									// Contains is a substring test on the whole tag string.
									if (guid_tag.Value.Contains(addParamKey))
									{
										AddParameter(leaf, guid_tag.Key, guid_tag.Value);
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// "-instance" sets InstanceType and "-int" sets Type to 1; RevitGroupId takes the leaf's
		/// id.
		/// </summary>
		void AddParameter(DbNode node, Guid guid, string tags)
		{
			Parameter newParam = new Parameter();
			newParam.RevitGroupId = node.Id;
			newParam.ParameterId = guid;
			newParam.Tags = tags;
			if (newParam.Taglist.ContainsKey(instanceParamKey))
				newParam.InstanceType = 1;
			if (newParam.Taglist.ContainsKey(intTypeKey))
				newParam.Type = 1;
			node.Parameters.Add(newParam);
		}
	}
}

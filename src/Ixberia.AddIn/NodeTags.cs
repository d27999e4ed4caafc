/*
 * Maps node ids to tag strings and writes them onto the matching nodes' Tags; node 210 gets a
 * width-by-height placeholder tag, and absent ids are skipped.
 */
using System.Collections.Generic;

namespace Ixberia.AddIn
{
	public class NodeTags
	{
		public Dictionary<int, string> Items { get; set; }		

		public static NodeTags Create()
		{
			NodeTags nodetags = new NodeTags();
			nodetags.Items = new Dictionary<int, string>();

			nodetags.Items[210] = "-customizable(%-width%x%-height%)";

			return nodetags;
		}

		public void AttachToDB(Database db)
		{
			foreach (KeyValuePair<int, string> node in Items)
			{				
				DbNode processedItem = db.Find(node.Key);
				if (processedItem != null)
				{
					processedItem.Tags = node.Value;
				}
			}
		}

	}
}

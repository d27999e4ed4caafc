/*
 * Builds the fixed GUID tag tables that GuidTags applies, keyed by node ids 1 and 210. Each entry
 * maps a parameter GUID to space-separated tag tokens, some carrying arguments in parentheses. The
 * two tables share many GUIDs but can give them different strings, since each node's leaves use
 * only their own table. A new set of dictionaries is built on every call, so results never share
 * state.
 */
using System;
using System.Collections.Generic;

namespace Ixberia.AddIn
{
	public static class GuidTagFactory
	{
		/// <summary>
		/// Holds no "-add" token, so under node 1 it only retags parameters that already exist.
		/// </summary>
		static Dictionary<Guid, string> OnyxTags()
		{
			// The collection initializer calls Add, so a repeated GUID inside one table would
			// throw when Create runs.
			Dictionary<Guid, string> nodeTagList = new Dictionary<Guid, string>
			{
				{new Guid("0E36EAD5-A3D9-4A2B-8BF3-F326C83D0C04"), "-h -dscr"},
				{new Guid("A0AA42D7-1A2B-4955-B83E-27AC45F13B88"), "-h -file -pdf"},
				{new Guid("F6B947D5-A4A0-45A1-B728-F743B6F922A8"), "-h -file -png -pic"},
				{new Guid("A9C47598-B102-4ABB-8F96-CFC6AE3266AC"), "-h -file -png -effi"},
				{new Guid("D629015C-F62D-437E-993B-7CFDC83E4BC2"), "-h -file -png -yield"},
				{new Guid("62e52eac-f5ce-4cff-b6f3-6ceb37bb2692"), "-h -file -rfa"},
				{new Guid("71f98d48-0ac4-4b11-aba5-6be66da22dff"), "-h"},
				{new Guid("b95a6910-bddc-46c2-bc8d-5f05d027c6ff"), "-h"},
				{new Guid("68f3a5e7-0f20-4491-b866-be0cca5c595c"), "-h"},
				{new Guid("774016d9-f896-4447-b94e-bd64ce295cfc"), "-h"},
				{new Guid("a6bb821b-8399-4873-b0d0-5e81bcec8f53"), "-h"},
				{new Guid("632de85f-5e3e-4a80-8b04-595fd7b42828"), "-h"},
				{new Guid("cd188d91-bc86-4bf5-8b91-1fdfc38ac676"), "-h"},
				{new Guid("74fd0e8b-d023-47f3-a033-004855e526e2"), "-h"},
				{new Guid("3190cd34-b231-4d93-a870-ffa47a77c5b4"), "-h"},
				{new Guid("881bf545-5eac-441e-9d12-10f3e7abd1a7"), "-h"},
				{new Guid("8af6dc47-657f-4496-b43a-0499cd6aef91"), "-h"},
				{new Guid("668f9c47-f2ce-4b3f-ab63-f61f302f50a2"), "-h"},
				{new Guid("b2ed66ff-3451-4f1c-bcc6-82867d0df380"), "-h"},
				{new Guid("ec3c5847-be00-43b3-b057-8f82f574a317"), "-h"},
				{new Guid("2961176f-7c59-4fec-8b4f-450a8c624104"), "-h"},
				{new Guid("b91636b2-4f9f-4546-96dc-c3a920e33301"), "-h"},
				{new Guid("8f710be6-6734-4a19-af21-6d6c4892e0df"), "-h"},
				{new Guid("d587dbde-d53a-4f7b-83c8-45bafb6afc32"), "-h"},
				{new Guid("ff7e88ae-ab16-4897-884c-0cf4a83d58e5"), "-h"},
				{new Guid("ca1a5ba5-efdb-4fd1-bfb8-d9cf4fd8f80b"), "-h"},
				{new Guid("018a46b0-0fde-4081-9f5a-1410bf75af56"), "-h"},
				{new Guid("c809026b-c995-42fe-86e9-d3824797aeef"), "-h"},
				{new Guid("fb5af138-02b4-4712-92a3-8acc70a8252e"), "-h"},
				{new Guid("1879154c-6047-46b9-bf0e-500edac3d743"), "-filter"},
				{new Guid("5dbcad2a-8728-4c0a-b42d-acd234dbd890"), "-filter"},
				{new Guid("8d2ea092-adac-4b7b-91a6-367603e180ce"), "-filter"}
			};
			return nodeTagList;
		}

		/// <summary>
		/// Table for node 210. Its single "-add" entry is created on leaves that lack that
		/// parameter, as an instance parameter because it also carries "-instance". For example,
		/// GUID 8d2ea092-adac-4b7b-91a6-367603e180ce is tagged just "-filter" under node 1 but
		/// "-custom -filter -dim -width -min(150) -max(800)" under node 210.
		/// </summary>
		static Dictionary<Guid, string> FireDamperV330Tags()
		{
			Dictionary<Guid, string> nodeTagList = new Dictionary<Guid, string>
			{
				{new Guid("97307837-0F28-45D2-A24B-5CF5005590B2"), "-h -dscr"},
				{new Guid("A0AA42D7-1A2B-4955-B83E-27AC45F13B88"), "-h -file -pdf"},
				{new Guid("163F7256-8D74-45AC-9985-D30D996DAAB6"), "-h -file -png -pic"},
				{new Guid("62e52eac-f5ce-4cff-b6f3-6ceb37bb2692"), "-h -file -rfa"},
				{new Guid("d587dbde-d53a-4f7b-83c8-45bafb6afc32"), "-h"},
				{new Guid("ff7e88ae-ab16-4897-884c-0cf4a83d58e5"), "-h"},
				{new Guid("4d6668ab-2d18-4eb8-b297-c8cebd88e923"), "-h"},
				{new Guid("ca1a5ba5-efdb-4fd1-bfb8-d9cf4fd8f80b"), "-h"},
				{new Guid("018a46b0-0fde-4081-9f5a-1410bf75af56"), "-h"},
				{new Guid("ec3c5847-be00-43b3-b057-8f82f574a317"), "-h"},
				{new Guid("c809026b-c995-42fe-86e9-d3824797aeef"), "-h"},
				{new Guid("fb5af138-02b4-4712-92a3-8acc70a8252e"), "-h"},
				{new Guid("71f98d48-0ac4-4b11-aba5-6be66da22dff"), "-h"},
				{new Guid("b95a6910-bddc-46c2-bc8d-5f05d027c6ff"), "-h"},
				{new Guid("68f3a5e7-0f20-4491-b866-be0cca5c595c"), "-h"},
				{new Guid("774016d9-f896-4447-b94e-bd64ce295cfc"), "-h"},
				{new Guid("a6bb821b-8399-4873-b0d0-5e81bcec8f53"), "-h"},
				{new Guid("632de85f-5e3e-4a80-8b04-595fd7b42828"), "-h"},
				{new Guid("cd188d91-bc86-4bf5-8b91-1fdfc38ac676"), "-h"},
				{new Guid("74fd0e8b-d023-47f3-a033-004855e526e2"), "-h"},
				{new Guid("3190cd34-b231-4d93-a870-ffa47a77c5b4"), "-h"},
				{new Guid("881bf545-5eac-441e-9d12-10f3e7abd1a7"), "-h"},
				{new Guid("8af6dc47-657f-4496-b43a-0499cd6aef91"), "-h"},
				{new Guid("668f9c47-f2ce-4b3f-ab63-f61f302f50a2"), "-h"},
				{new Guid("8f710be6-6734-4a19-af21-6d6c4892e0df"), "-h"},

				{new Guid("9e3149c6-22f6-42c1-88d7-1790f1d1e472"), "-custom -filter -add -instance -text -calc(uiEffectiveSurfaceV330)"},
				{new Guid("8d2ea092-adac-4b7b-91a6-367603e180ce"), "-custom -filter -dim -width -min(150) -max(800)"},
				{new Guid("5dbcad2a-8728-4c0a-b42d-acd234dbd890"), "-custom -filter -dim -height -min(200) -max(500)"},
				{new Guid("165adec3-1196-4ab9-8c27-00fad4d04874"), "-length -dim" },
				{new Guid("26d60eff-a979-4516-a9db-21ff94cca507"), "-exclude"},
				{new Guid("5f3fe9c0-4ff7-40a7-9986-4c9ee866cc44"), "-h -file -png -mount"},
				{new Guid("588fc87e-3884-4b48-b813-55c0aab797e5"), "-h -file -png -pdrop"},
			};

			return nodeTagList;
		}

		/// <summary>
		/// LoadTags calls this for every database it tags, so each call returns fresh tables that
		/// later edits to an earlier result cannot reach.
		/// </summary>
		public static GuidTags Create()
		{
			GuidTags guidTags = new GuidTags();
			guidTags.Items = new Dictionary<int, Dictionary<Guid, string>>();

			// The keys must equal DbNode ids in the catalogue; AttachToDB skips any id that no
			// group contains.
			guidTags.Items[1] = OnyxTags();
			guidTags.Items[210] = FireDamperV330Tags();

			return guidTags;
		}
	}
}

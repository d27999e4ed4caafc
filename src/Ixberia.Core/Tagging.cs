/*
 * Attaches display and filter tags to the loaded catalogue. GuidTagFactory builds fixed tables
 * that map node ids to parameter GUIDs and space-separated tag strings. GuidTags.AttachToDB finds
 * each node in every top-level group and writes the tags onto matching parameters of all leaves
 * beneath it; it creates the parameter when the tags carry "-add". NodeTags does the same for
 * whole nodes, setting one tag string on each listed node. Neither keeps state between calls, and
 * each Create builds fresh tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixberia.Core
{
    public class GuidTags
    {
        /// <summary>
        /// These flags are looked up in tag text. "-add" is found by a substring test on the raw
        /// string; "-instance" and "-int" are checked as Taglist keys.
        /// </summary>
        private string addParamKey = "-add";
        private string instanceParamKey = "-instance";
        private string typeParamKey = "-type";
        private string textTypeKey = "-text";
        private string intTypeKey = "-int";

        /// <summary>
        /// The outer key is a node id searched for in every group of the Database. The inner
        /// dictionary maps a parameter GUID to its tag string.
        /// </summary>
        public Dictionary<int, Dictionary<System.Guid, string>> Items { get; set; }

        public void AttachToDB(Database db)
        {
            foreach (var item in Items)
            {
                DbNode groupItem = null;
                // The search does not stop at the first group that contains the id: every group
                // holding a matching node gets the same tags.
                foreach (DbNode group in db.Groups)
                {
                    //search
                    groupItem = DbNode.Find(group, item.Key);
                    if (groupItem == null) continue;

                    foreach (var param in item.Value)
                    {
                        // Every leaf under the matched node is updated, not just the node itself.
                        foreach (DbNode leaf in DbNode.FindLeafs(groupItem))
                        {
                            var matchParameter = leaf.Parameters.FirstOrDefault(guid => guid.ParameterId == param.Key);
                            if (matchParameter != null)
                            {
                                // Replaces the whole tag string, so any tags the parameter had
                                // from the JSON file are lost.
                                matchParameter.Tags = param.Value;
                            }
                            else if (param.Value.Contains(addParamKey))
                            {
                                // A GUID absent from a leaf is created only when its tags hold
                                // "-add"; otherwise that leaf is left without it. Because this is
                                // a substring test, "-add" inside a longer flag also counts.
                                AddParameter(leaf, param.Key, param.Value);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a leaf parameter from its tag string. RevitGroupId is the leaf's id. InstanceType
        /// and Type become 1 only when the tags contain "-instance" or "-int"; otherwise they keep
        /// Parameter's defaults.
        /// </summary>
        private void AddParameter(DbNode node, Guid guid, string tags)
        {
            Parameter p = new Parameter();
            p.RevitGroupId = node.Id;
            p.ParameterId = guid;
            p.Tags = tags;
            // Taglist is read only after Tags is assigned. For example, the effective-area tags
            // "-custom -filter -add -instance -text -calc(...)" set InstanceType to 1 and leave
            // Type alone, since they hold "-text", not "-int".
            if (p.Taglist.ContainsKey(instanceParamKey)) p.InstanceType = 1;
            if (p.Taglist.ContainsKey(intTypeKey)) p.Type = 1;
            node.Parameters.Add(p);
        }
    }
    public static class GuidTagFactory
    {
        public static GuidTags Create()
        {
            GuidTags gt = new GuidTags();
            // Keys are node ids passed to DbNode.Find. If an id is not in the catalogue,
            // AttachToDB skips its whole set without notice.
            gt.Items = new Dictionary<int, Dictionary<Guid, string>>();

            //Групповой модуль Onyx для ИСО
            gt.Items[1] = OnyxTags();

            //Откатной огнезащитный шибер FDV330 EI60(ei90)
            gt.Items[110] = FireDamperV330Tags();

            return gt;
        }

        private static Dictionary<Guid, string> OnyxTags()
        {
            // The collection initializer calls Add, so a GUID listed twice in one set throws
            // ArgumentException when Create runs. The same GUID may appear in both sets, because
            // each set is a separate dictionary.
            return new Dictionary<Guid, string>
            {
                //Общая информация
                { Guid.Parse("0E36EAD5-A3D9-4A2B-8BF3-F326C83D0C04"), "-h -dscr" },
                { Guid.Parse("A0AA42D7-1A2B-4955-B83E-27AC45F13B88"), "-h -file -pdf" },
                { Guid.Parse("F6B947D5-A4A0-45A1-B728-F743B6F922A8"), "-h -file -png -pic" },
                //Тех.харакетиристики
                { Guid.Parse("A9C47598-B102-4ABB-8F96-CFC6AE3266AC"), "-h -file -png -effi" },
                { Guid.Parse("D629015C-F62D-437E-993B-7CFDC83E4BC2"), "-h -file -png -yield" },
                //Семейство
                { Guid.Parse("62e52eac-f5ce-4cff-b6f3-6ceb37bb2692"), "-h -file -rfa" },
                //Основные размеры
                { Guid.Parse("71f98d48-0ac4-4b11-aba5-6be66da22dff"), "-h" },
                { Guid.Parse("b95a6910-bddc-46c2-bc8d-5f05d027c6ff"), "-h" },
                { Guid.Parse("68f3a5e7-0f20-4491-b866-be0cca5c595c"), "-h" },
                { Guid.Parse("774016d9-f896-4447-b94e-bd64ce295cfc"), "-h" },
                { Guid.Parse("a6bb821b-8399-4873-b0d0-5e81bcec8f53"), "-h" },
                { Guid.Parse("632de85f-5e3e-4a80-8b04-595fd7b42828"), "-h" },
                { Guid.Parse("cd188d91-bc86-4bf5-8b91-1fdfc38ac676"), "-h" },
                { Guid.Parse("74fd0e8b-d023-47f3-a033-004855e526e2"), "-h" },
                { Guid.Parse("3190cd34-b231-4d93-a870-ffa47a77c5b4"), "-h" },
                { Guid.Parse("881bf545-5eac-441e-9d12-10f3e7abd1a7"), "-h" },
                { Guid.Parse("8af6dc47-657f-4496-b43a-0499cd6aef91"), "-h" },
                { Guid.Parse("668f9c47-f2ce-4b3f-ab63-f61f302f50a2"), "-h" },
                //Приводы
                { Guid.Parse("b2ed66ff-3451-4f1c-bcc6-82867d0df380"), "-h" },
                { Guid.Parse("ec3c5847-be00-43b3-b057-8f82f574a317"), "-h" },
                { Guid.Parse("2961176f-7c59-4fec-8b4f-450a8c624104"), "-h" },
                { Guid.Parse("b91636b2-4f9f-4546-96dc-c3a920e33301"), "-h" },
                //Механические характеристики и крепления
                { Guid.Parse("8f710be6-6734-4a19-af21-6d6c4892e0df"), "-h" },
                { Guid.Parse("d587dbde-d53a-4f7b-83c8-45bafb6afc32"), "-h" },
                { Guid.Parse("ff7e88ae-ab16-4897-884c-0cf4a83d58e5"), "-h" },
                { Guid.Parse("ca1a5ba5-efdb-4fd1-bfb8-d9cf4fd8f80b"), "-h" },
                { Guid.Parse("018a46b0-0fde-4081-9f5a-1410bf75af56"), "-h" },
                { Guid.Parse("c809026b-c995-42fe-86e9-d3824797aeef"), "-h" },
                { Guid.Parse("fb5af138-02b4-4712-92a3-8acc70a8252e"), "-h" },
                //Электроподключения
                { Guid.Parse("1879154c-6047-46b9-bf0e-500edac3d743"), "-filter -table" },
                { Guid.Parse("5dbcad2a-8728-4c0a-b42d-acd234dbd890"), "-filter" },
                { Guid.Parse("8d2ea092-adac-4b7b-91a6-367603e180ce"), "-filter" },
                { Guid.Parse("f323f1bd-958a-4e14-8898-24802dfb9a96"), "-table" },
                { Guid.Parse("71ccca3a-f88c-47da-9495-1ebb93b5dd52"), "-table" },
                { Guid.Parse("9fcb5790-4e36-490c-be7d-f983b0c3d09f"), "-table" },
                { Guid.Parse("c39b2c35-a136-4d52-8fbf-28d75541a3fc"), "-table" },
                { Guid.Parse("881f500d-a80b-4c1c-8c60-78438af134dc"), "-table" },
            };
        }

        private static Dictionary<Guid, string> FireDamperV330Tags()
        {
            // This is the only set with "-add", so only its effective-area parameter can be
            // created on leaves that lack it. Some flags take a parenthesised argument, such as
            // the -min and -max bounds on the two filter parameters.
            return new Dictionary<Guid, string>
            {
                //Общая информация
                { Guid.Parse("97307837-0F28-45D2-A24B-5CF5005590B2"), "-h -dscr" },
                { Guid.Parse("A0AA42D7-1A2B-4955-B83E-27AC45F13B88"), "-h -file -pdf" },
                { Guid.Parse("163F7256-8D74-45AC-9985-D30D996DAAB6"), "-h -file -png -pic" },
                //Семейство
                { Guid.Parse("62e52eac-f5ce-4cff-b6f3-6ceb37bb2692"), "-h -file -rfa" },
                //Основные размеры
                { Guid.Parse("d587dbde-d53a-4f7b-83c8-45bafb6afc32"), "-h" },
                { Guid.Parse("ff7e88ae-ab16-4897-884c-0cf4a83d58e5"), "-h" },
                { Guid.Parse("4d6668ab-2d18-4eb8-b297-c8cebd88e923"), "-h" },
                { Guid.Parse("ca1a5ba5-efdb-4fd1-bfb8-d9cf4fd8f80b"), "-h" },
                { Guid.Parse("018a46b0-0fde-4081-9f5a-1410bf75af56"), "-h" },
                { Guid.Parse("ec3c5847-be00-43b3-b057-8f82f574a317"), "-h" },
                { Guid.Parse("c809026b-c995-42fe-86e9-d3824797aeef"), "-h" },
                { Guid.Parse("fb5af138-02b4-4712-92a3-8acc70a8252e"), "-h" },
                { Guid.Parse("71f98d48-0ac4-4b11-aba5-6be66da22dff"), "-h" },
                { Guid.Parse("b95a6910-bddc-46c2-bc8d-5f05d027c6ff"), "-h" },
                { Guid.Parse("68f3a5e7-0f20-4491-b866-be0cca5c595c"), "-h" },
                { Guid.Parse("774016d9-f896-4447-b94e-bd64ce295cfc"), "-h" },
                { Guid.Parse("a6bb821b-8399-4873-b0d0-5e81bcec8f53"), "-h" },
                { Guid.Parse("632de85f-5e3e-4a80-8b04-595fd7b42828"), "-h" },
                { Guid.Parse("cd188d91-bc86-4bf5-8b91-1fdfc38ac676"), "-h" },
                { Guid.Parse("74fd0e8b-d023-47f3-a033-004855e526e2"), "-h" },
                { Guid.Parse("3190cd34-b231-4d93-a870-ffa47a77c5b4"), "-h" },
                { Guid.Parse("881bf545-5eac-441e-9d12-10f3e7abd1a7"), "-h" },
                { Guid.Parse("8af6dc47-657f-4496-b43a-0499cd6aef91"), "-h" },
                { Guid.Parse("668f9c47-f2ce-4b3f-ab63-f61f302f50a2"), "-h" },
                //Приводы
                { Guid.Parse("8f710be6-6734-4a19-af21-6d6c4892e0df"), "-h" },
                //Расчет эффективной площади
                { Guid.Parse("9e3149c6-22f6-42c1-88d7-1790f1d1e472"), "-custom -filter -add -instance -text -calc(uiEffectiveSurfaceV330)" },
                //Фильтрация типов
                { Guid.Parse("8d2ea092-adac-4b7b-91a6-367603e180ce"), "-custom -filter -dim -width -min(150) -max(800)" },
                { Guid.Parse("5dbcad2a-8728-4c0a-b42d-acd234dbd890"), "-custom -filter -dim -height -min(200) -max(500)" },
                //Деталировка арматуры
                { Guid.Parse("165adec3-1196-4ab9-8c27-00fad4d04874"), "-length -dim" },
                //Исключить из выгрузки
                { Guid.Parse("26d60eff-a979-4516-a9db-21ff94cca507"), "-exclude" },
                //Схемы крепления
                { Guid.Parse("5f3fe9c0-4ff7-40a7-9986-4c9ee866cc44"), "-h -file -png -mount" },
                { Guid.Parse("588fc87e-3884-4b48-b813-55c0aab797e5"), "-h -file -png -pdrop" }
            };
        }
    }
    /// <summary>
    /// Tags whole nodes rather than parameters. Unlike GuidTags, it looks each id up once with
    /// Database.Find instead of searching group by group.
    /// </summary>
    public class NodeTags
    {
        public Dictionary<int, string> Items { get; set; }
        public static NodeTags Create()
        {
            NodeTags gt = new NodeTags();
            gt.Items = new Dictionary<int, string>();

            //Откатной огнезащитный шибер FDV330 EI60(ei90)
            gt.Items[210] = "-customizable(%-width%x%-height%)";

            return gt;
        }

        /// <summary>
        /// Сопоставляет данным Database.DbNode названия тегов из фабрики
        /// </summary>
        /// <param name="db">группы типоразмеров DbNode</param>
        public void AttachToDB(Database db)
        {
            foreach (var item in Items)
            {
                DbNode groupItem = db.Find(item.Key);
                if (groupItem == null) continue;

                // Overwrites the node's existing Tags; ids that are not found are skipped.
                groupItem.Tags = item.Value;
            }
        }
    }
}

/*
 * Works directly on the catalogue database through MySqlConnector with a fixed connection string.
 * Exec and Scalar each open a new connection per call and bind named parameters from name and
 * value pairs. Reset empties the tables in an order their references allow, restarts both
 * sequences, writes group row 0 with the server path and then inserts Catalogue.Update() so that
 * every parent row is written before its children.
 */
using System.Collections.Generic;
using ClassDefinitions;
using MySqlConnector;

namespace Ixberia.Tests
{
    /// <summary>
    /// The catalogue database on the SQL Server stand-in, filled afresh with Catalogue.Update()
    /// and group row 0 holding the update server's path.
    /// </summary>
    public static class CatalogueDb
    {
        const string Conn = "Server=127.0.0.1;Database=ixberia;User ID=ixberia;Password=ixberia";

        public static void Exec(string sql, params (string Name, object Value)[] values)
        {
            using (var c = new MySqlConnection(Conn))
            using (var cmd = new MySqlCommand(sql, c))
            {
                c.Open();
                foreach (var v in values) cmd.Parameters.AddWithValue(v.Name, v.Value);
                cmd.ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql, params (string Name, object Value)[] values)
        {
            using (var c = new MySqlConnection(Conn))
            using (var cmd = new MySqlCommand(sql, c))
            {
                c.Open();
                foreach (var v in values) cmd.Parameters.AddWithValue(v.Name, v.Value);
                return cmd.ExecuteScalar();
            }
        }

        public static void Reset(string serverPath = "http://127.0.0.1:1/")
        {
            Exec("DELETE FROM SubgroupParameter");
            // Parent links are cleared first so that subgroups pointing at one another can be
            // deleted in one statement.
            Exec("UPDATE Subgroup SET ParentId = NULL");
            Exec("DELETE FROM Subgroup");
            Exec("DELETE FROM `Group`");
            // After the restart, GetGroupId returns 100 and then 101, and parameter ids from the
            // sequence start at 1000.
            Exec("ALTER SEQUENCE GroupIdSeq RESTART WITH 100");
            Exec("ALTER SEQUENCE SubGroupParameterIdSeq RESTART WITH 1000");
            Exec("INSERT INTO `Group` (Id, Name, Description, Version) VALUES (0, 'server', @d, 0)", ("@d", serverPath));
            // Parameter rows are numbered from 1 across both groups: 3 Onyx items of 7 plus 2
            // dampers of 6 give ids 1 to 33, below the 1000 where the sequence starts.
            long parameterId = 1;
            foreach (var g in Catalogue.Update().Groups)
            {
                Exec("INSERT INTO `Group` (Id, Name, Description, Version) VALUES (@i, @n, @d, @v)",
                    ("@i", g.Id), ("@n", g.Name), ("@d", g.Description), ("@v", g.Version));
                // The queue takes the tree level by level, so the row a ParentId refers to is
                // always inserted first.
                var pending = new Queue<Subgroup>(g.Subgroups);
                while (pending.Count > 0)
                {
                    var s = pending.Dequeue();
                    Exec("INSERT INTO Subgroup (Id, GroupId, ParentId, Name, Version) VALUES (@i, @g, @p, @n, @v)",
                        ("@i", s.Id), ("@g", s.GroupId), ("@p", s.ParentId), ("@n", s.Name), ("@v", s.Version));
                    foreach (var p in s.Parameters)
                        Exec("INSERT INTO SubgroupParameter (Id, SubgroupId, ParameterId, Name, Value, ValueType, RevitGroupId, InstanceType) VALUES (@i, @s, @g, @n, @v, @t, @r, 0)",
                            ("@i", parameterId++), ("@s", s.Id), ("@g", p.ParameterId.ToString()), ("@n", p.Name), ("@v", p.Value), ("@t", (int)p.Type), ("@r", p.RevitGroupId));
                    foreach (var c in s.Subgroups) pending.Enqueue(c);
                }
            }
        }
    }
}

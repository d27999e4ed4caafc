/*
 * Builds the Entity Framework connection string for revitEntities from an XML settings file,
 * caches it in a static field, and offers connection checks. CreateConnectionString reads the
 * server, database, security mode and credentials from Init.xml and wraps the SQL Server string in
 * an EntityClient string. ConnectoToDbWithEf6 reuses the cached string or builds it first.
 * TestConnectionEF pings the server host before opening a connection and reports problems as text
 * rather than exceptions.
 */
using System;
using AldeTia.EntityFramework;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Data;

namespace AldeTia.EntityUtils
{
    public static class Settings
    {
        public class ListItem
        {
            string text;
            object value;

            /// <summary>
            /// Pairs display text with any value; the parameterless constructor gives empty text
            /// and a null value.
            /// </summary>
            public ListItem(string p_tekst, object p_value)
            {
                text = p_tekst;
                value = p_value;
            }

            public ListItem()
            {
                text = "";
                value = null;
            }
            public string Text
            {
                get
                {
                    return text;
                }
                set
                {
                    text = value;
                }
            }
            public object Value
            {
                get
                {
                    return value;
                }
                set
                {
                    this.value = value;
                }
            }
        };

        /// <summary>
        /// Needs a plain SQL Server connection string, not the EntityClient string that
        /// CreateConnectionString builds.
        /// </summary>
        static DbConnection CreateConnection(string connectionString)
        {
            return new SqlConnection(connectionString);
        }


        /// <summary>
        /// Filled by CreateConnectionString; while it is null or empty, ConnectoToDbWithEf6 builds
        /// it first.
        /// </summary>
        static public string connectionString;
        static public string CreateConnectionString()
        {
            string sAdres = "";
            string sBaza = "";
            string sLogin = "";
            string sHaslo = "";
            bool bZSieci = false;

            // The relative name resolves against the process working directory; if the file is not
            // there, the Ixberia folder under the shared application data folder is used.
            string inifile = @"Init.xml";
            if (!File.Exists(inifile))
                inifile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Ixberia\\Init.xml";

            // Opening throws FileNotFoundException when neither path holds the file. The file is
            // closed once read, also when reading fails.
            XPathDocument doc;
            using (FileStream fs = new FileStream(inifile, FileMode.Open, FileAccess.Read))
            {
                if (fs == null)
                    throw new Exception("Couldn't find configuration file Init.xml");

                XmlTextReader rd = new XmlTextReader(fs);
                // A null resolver stops the reader from fetching external DTDs or entities that the
                // file refers to.
                rd.XmlResolver = null;
                doc = new XPathDocument(rd);
            }
            //create a new navigator
            XPathNavigator nav = doc.CreateNavigator();

            // Each setting is the text of the first node on its path under root/ConnStr, so all
            // five elements are expected to be present.
            XPathNodeIterator iter = nav.Select(@"root/ConnStr/Adres");
            iter.MoveNext();
            sAdres = iter.Current.Value;

            iter = nav.Select(@"root/ConnStr/Baza");
            iter.MoveNext();
            sBaza = iter.Current.Value;

            iter = nav.Select(@"root/ConnStr/IntegratedSecurity");
            iter.MoveNext();
            // Lower-casing makes "True" and "TRUE" select Windows authentication; any other text,
            // empty included, selects a SQL login.
            bZSieci = (iter.Current.Value.ToLower() == "true");

            iter = nav.Select(@"root/ConnStr/UserName");
            iter.MoveNext();
            sLogin = iter.Current.Value;

            iter = nav.Select(@"root/ConnStr/Password");
            iter.MoveNext();
            sHaslo = iter.Current.Value;

            SqlConnectionStringBuilder sqlBuilder;
            // With Windows authentication no user or password is set; otherwise UserName and
            // Password are added. PersistSecurityInfo keeps the password in the connection string
            // after it is opened.
            if (bZSieci)
            {
                sqlBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder();
                {
                    sqlBuilder.DataSource = sAdres;
                    sqlBuilder.InitialCatalog = sBaza;
                    sqlBuilder.IntegratedSecurity = bZSieci;
                    sqlBuilder.MultipleActiveResultSets = false;
                    sqlBuilder.PersistSecurityInfo = true;
                };
            }
            else
            {
                sqlBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder();
                {
                    sqlBuilder.DataSource = sAdres;
                    sqlBuilder.InitialCatalog = sBaza;
                    sqlBuilder.IntegratedSecurity = bZSieci;
                    sqlBuilder.MultipleActiveResultSets = false;
                    sqlBuilder.PersistSecurityInfo = true;
                    sqlBuilder.UserID = sLogin;
                    sqlBuilder.Password = sHaslo;
                };
            }

            var entityBuilder = new System.Data.Entity.Core.EntityClient.EntityConnectionStringBuilder();
            {
                entityBuilder.Metadata = @"res://*/revitEntities.csdl|res://*/revitEntities.ssdl|res://*/revitEntities.msl";
                entityBuilder.Provider = @"System.Data.SqlClient";
                entityBuilder.ProviderConnectionString = sqlBuilder.ConnectionString;
            }
            // The result goes into the static cache before it is returned, so later callers reuse
            // it.
            connectionString = entityBuilder.ToString() ?? "";
            return connectionString;
        }

        static public void ConnectoToDbWithEf6()
        {
            // Enumerating every group forces the model to load and a query to run; nothing is
            // modified, so the save that follows writes nothing.
            using (revitEntities context = new revitEntities(String.IsNullOrEmpty(connectionString) ? CreateConnectionString() : connectionString))
            {
                foreach(EntityFramework.Group g in context.Group)
                {

                }
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Testuje połączenie z bazą danych za pomocą ADO.NET Entity Framework
        /// </summary>
        /// <returns></returns>
        static public string TestConnectionEF()
        {
            try
            {
                // Built from the literal pelrotraEntities2, not from connectionString or Init.xml.
                using (var context = new revitEntities("pelrotraEntities2"))
                {
                    // The host is the DataSource text before the first backslash and before a
                    // port, so SRV\SQLEXPRESS and SRV,1433 give SRV, and the local forms "." and
                    // "(local)" give localhost.
                    string host = context.Database.Connection.DataSource.Split('\\')[0].Split(',')[0];
                    if (host == "." || host.StartsWith("(")) host = "localhost";
                    if (!TryPing(host))
                        return ("Błąd połączenia z bazą danych!");

                    context.Database.Connection.Open();

                    // A null return means success; every failure path returns a message string.
                    if (context.Database.Connection.State == System.Data.ConnectionState.Open)
                    {
                        context.Database.Connection.Close();
                        return null;
                    }
                }
                return ("Błąd połączenia z bazą danych!");
            }
            catch (Exception ex)
            {
                // The exception text comes first, then a newline and the generic message.
                return (ex.Message + " \n Błąd połączenia z bazą danych!");
            }
        }

        /// <summary>
        /// Sends one ICMP echo with the default timeout; every status except Success counts as
        /// unreachable. A name that cannot be resolved throws, and the caller's catch handles it.
        /// </summary>
        static public bool TryPing(string serverName)
        {
            using (System.Net.NetworkInformation.Ping pinger = new System.Net.NetworkInformation.Ping())
            {
                System.Net.NetworkInformation.PingReply reply = pinger.Send(serverName);

                return reply.Status == System.Net.NetworkInformation.IPStatus.Success;
            }
        }
    }
}

/*
 * Builds an Entity Framework connection string from Init.xml, which is looked up first in the
 * working directory and then under the common application data folder. The result is cached in the
 * static connectionString field. The same class also checks that the database server answers a
 * ping and accepts a connection, and offers a small text/value pair class. The data-access methods
 * read connectionString and call CreateConnectionString first whenever the field is null or empty.
 */
using CustomerData_DataInterface.EntityFramework;
using System.Data.Entity.Core.EntityClient;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Linq;
using CustomerData_DataInterface.EF_interface;

namespace CustomerData_DataInterface.EntityUtils
{
    public static class Settings
    {
        /// <summary>
        /// Null until CreateConnectionString runs. After that it is reused by every context built
        /// in SaveToDB and ConnectoToDbWithEf6, so the XML file is read at most once unless the
        /// field is reset.
        /// </summary>
        public static string connectionString;
        /// <summary>
        /// Returns an unopened SqlConnection for the given provider string; the caller owns it.
        /// </summary>
        private static System.Data.Common.DbConnection CreateConnection(string connectionString)
        {
            //.. create a connection object and return it
            return new System.Data.SqlClient.SqlConnection(connectionString);
        }
        /// <summary>
        /// Reads Adres, Baza, IntegratedSecurity, UserName and Password under root/ConnStr. An
        /// optional Kod element can swap in a fixed password. The resulting SQL Server string is
        /// wrapped in an EntityConnectionStringBuilder, then stored in the static field and
        /// returned.
        /// </summary>
        public static string CreateConnectionString()
        {
            string sAdres = "";
            string sNazwaBazy = "";
            string sUzytkownik = "";
            string sHaslo = "";
            string sKod = "";
            bool bIntegratedSecurity = false;
            // A relative path, so it resolves against the process working directory before the
            // fallback folder is tried.
            string path = @"Init.xml";
            if (!File.Exists(path))
                path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\IXBERIA\\Init.xml";
            // If the file is absent at both locations, opening it here throws a
            // FileNotFoundException. The file is closed once read, also when reading fails.
            System.Xml.XPath.XPathDocument xDocument;
            using (FileStream xmlFile = new FileStream(path, System.IO.FileMode.Open, FileAccess.Read))
            {
                if (xmlFile == null)
                    throw new Exception("Couldn't find configuration file Init.xml");

                XmlTextReader reader = new XmlTextReader(xmlFile);
                // With no resolver, DTDs or external entities referenced by the file are not
                // fetched.
                reader.XmlResolver = null;

                xDocument = new XPathDocument(reader);
            }
            SqlConnectionStringBuilder connB;
            EntityConnectionStringBuilder entityConnectionStringBuilder;
            XPathNavigator xNavigator = xDocument.CreateNavigator();
            XPathNodeIterator xNodeIterator = xNavigator.Select("root/ConnStr/Adres");
            xNodeIterator.MoveNext();
            sAdres = xNodeIterator.Current.Value;
            xNodeIterator = xNavigator.Select("root/ConnStr/Baza");
            xNodeIterator.MoveNext();
            sNazwaBazy = xNodeIterator.Current.Value;
            xNodeIterator = xNavigator.Select("root/ConnStr/IntegratedSecurity");
            xNodeIterator.MoveNext();
            // Only the text "true", in any letter case, turns on Windows authentication; any other
            // value, including an empty one, means a SQL login.
            bIntegratedSecurity = xNodeIterator.Current.Value.ToLower() == "true";
            xNodeIterator = xNavigator.Select("root/ConnStr/UserName");
            xNodeIterator.MoveNext();
            sUzytkownik = xNodeIterator.Current.Value;
            xNodeIterator = xNavigator.Select("root/ConnStr/Password");
            xNodeIterator.MoveNext();
            sHaslo = xNodeIterator.Current.Value;
            // A Kod value matching one of the three cases overrides the Password read above; any
            // other value leaves that password unchanged.
            xNodeIterator = xNavigator.Select("root/ConnStr/Kod");
            if (xNodeIterator != null)
            {
                xNodeIterator.MoveNext();
                sKod = xNodeIterator.Current.Value;
                switch (sKod)
                {
                    case "landarex": sHaslo = "PASSWORD_PLACEHOLDER_1"; break;
                    case "ixberia": sHaslo = "PASSWORD_PLACEHOLDER_2"; break;
                    case "default": sHaslo = "PASSWORD_PLACEHOLDER_3"; break;
                }

            }
            // With integrated security, the user name and password are left out of the builder
            // entirely. Multiple active result sets stay off in both branches.
            if (!bIntegratedSecurity)

                connB = new SqlConnectionStringBuilder()
                {
                    DataSource = sAdres,
                    InitialCatalog = sNazwaBazy,
                    IntegratedSecurity = bIntegratedSecurity,
                    MultipleActiveResultSets = false,
                    PersistSecurityInfo = true,
                    UserID = sUzytkownik,
                    Password = sHaslo
                };
            else
                connB = new SqlConnectionStringBuilder()
                {
                    DataSource = sAdres,
                    InitialCatalog = sNazwaBazy,
                    IntegratedSecurity = bIntegratedSecurity,
                    MultipleActiveResultSets = false,
                    PersistSecurityInfo = true
                };


            entityConnectionStringBuilder = new EntityConnectionStringBuilder()
            {
                Metadata = "res://*/revitEntities_Ixberia.csdl|res://*/revitEntities_Ixberia.ssdl|res://*/revitEntities_Ixberia.msl",
                Provider = "System.Data.SqlClient",
                ProviderConnectionString = connB.ConnectionString
            };



            // Stored in the static field as well as returned, so later contexts reuse it without
            // reading the file again.
            connectionString = entityConnectionStringBuilder.ToString();






            return connectionString;
        }
        /// <summary>
        /// Enumerating context.Group runs a query over the whole Group table. A bad connection
        /// string or an unreachable server therefore throws here rather than later.
        /// </summary>
        public static void ConnectoToDbWithEf6(string projectName)
        {

            using (revitEntities_Ixberia context = new revitEntities_Ixberia(string.IsNullOrEmpty(connectionString) ? CreateConnectionString() : connectionString))
            {
                foreach (Group _group in context.Group)
                {
                }
                context.SaveChanges();
            }
        }
        /// <summary>
        /// Returns null when the server answers a ping and a connection opens, and an error text
        /// otherwise; an exception becomes its message followed by the same text. The context is
        /// built from the name pelrotraEntities2, not from the cached connectionString.
        /// </summary>
        public static string TestConnectionEF()
        {
            try
            {

                using (revitEntities_Ixberia context = new revitEntities_Ixberia("pelrotraEntities2"))
                {
                    string dataSource = context.Database.Connection.DataSource;
                    // Strips a named-instance suffix and a port before pinging, because ping takes
                    // only a host: SRV01\SQLEXPRESS and SRV01,1433 become SRV01, and the local
                    // forms "." and "(local)" become localhost.
                    int instanceSeparator = dataSource.IndexOf("\\");
                    string serv = (instanceSeparator >= 0 ? dataSource.Substring(0, instanceSeparator) : dataSource).Split(',')[0];
                    if (serv == "." || serv.StartsWith("(")) serv = "localhost";
                    // The connection is tried only after a successful ping; a failed ping falls
                    // through to the error text.
                    if (TryPing(serv))
                    {
                        context.Database.Connection.Open();
                        if (context.Database.Connection.State == System.Data.ConnectionState.Open)
                        {
                            // Closes the connection it opened itself before the context is
                            // disposed.
                            context.Database.Connection.Close();
                            return null;
                        }
                    }
                }
                return "Błąd połączenia z bazą danych!";
            }
            catch (Exception ex)
            {
                return ex.Message + " \n Błąd połączenia z bazą danych!";
            }

        }
        /// <summary>
        /// Sends one ICMP echo with the default timeout. A host name that cannot be resolved makes
        /// Send throw, and TestConnectionEF turns that into its error message.
        /// </summary>
        public static bool TryPing(string serverName)
        {
            using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping())
            {
                System.Net.NetworkInformation.PingReply pingReply = ping.Send(serverName);
                return pingReply.Status == System.Net.NetworkInformation.IPStatus.Success;
            }
        }
        /// <summary>
        /// Pairs a display text with a value of any type. The parameterless constructor gives empty
        /// text and a null value.
        /// </summary>
        public class ListItem
        {
            #region private
            private string text;
            private object value;


            #endregion



            #region konstruktory
            public ListItem(string p_tekst, object p_value)
            {
                this.text = p_tekst;
                this.value = p_value;
            }
            public ListItem()
            {
                this.text = "";
                this.value = null;
            }
            #endregion

            #region właściwości

            public string Text { get { return text; } set { text = value; } }
            public object Value { get { return value; } set { this.value = value; } }

            #endregion

        }
    }
}

/*
 * What the update check and the package download report: the status shown beside the update link,
 * the version file on the update server, and the package that has just been retrieved.
 * In the namespace Ixberia, so that both Ixberia.Core and Ixberia.AddIn reach them.
 */
using System;

namespace Ixberia
{
    public enum AppUpdateStatus
    {
        OK,
        NewDatabase,
        NewAssembly,
        NewApplication,
        Offline,
        AppNew,
        DbNew
    }

    /// <summary>
    /// The JSON file app/version.txt on the update server.
    /// </summary>
    public class ApplicationUpdateInfo
    {
        public Version CurrentVersion { get; set; }
        public Version DatabaseVersion { get; set; }
        public string SetupURL { get; set; }
    }

    public class RetrieveDbItemEventArgs : EventArgs
    {
        public DbNode Node { get; }

        public RetrieveDbItemEventArgs(DbNode node)
        {
            Node = node;
        }
    }

    public delegate void RetrieveNodeEventHandler(object sender, RetrieveDbItemEventArgs e);
}

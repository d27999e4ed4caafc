/*
 * Fetches the product database and update information from remote sources and downloads data
 * archives, turning most failures into a log entry or a null, empty or false result.
 * RetrieveUpdateList supplies the current group list, which CheckForDbUpdates compares subgroup by
 * subgroup against the installed database. RetrieveDatabase pulls the chosen packages and merges
 * them into one Database. DownloadArchive saves a zip under the destination folder, extracts it
 * there and deletes it, using IsInsideFolder to keep the saved file inside that folder.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Collections.Generic;
using System.Threading.Tasks;
using CustomerData_DataInterface.EF_interface;

namespace Ixberia.Core
{
    public static class Downloader
    {
        /// <summary>
        /// A method which retrieves the SQL server location from the EF database
        /// </summary>
        /// <returns>Returns the IP of the db or an empty string</returns>
        public static async Task<string> GetServerPath()
        {
            // Any exception from the lookup yields string.Empty, so callers must treat an empty
            // result as no server.
            try
            {
                return await GetFromDB.getServerPath();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Requests each package in dictionary order and merges every later result into the first
        /// deserialized Database. The handler fires only after a package arrives, and a failed
        /// request is logged as a warning and skipped. Returns null when the list is empty or no
        /// package returned text.
        /// </summary>
        public static async Task<Database> RetrieveDatabase(Dictionary<DbNode, int> packagelist, RetrieveNodeEventHandler eventHandler)
        {
            Database result = null;

            foreach (var package in packagelist)
            {
                string json = string.Empty;

                try
                {
                    json = await GetFromDB.UpdateCustomerData(package.Value, package.Key.GroupId, package.Key.Id);
                    eventHandler?.Invoke(null, new RetrieveDbItemEventArgs(package.Key));
                }
                catch
                {
                    EventLog.Message(string.Format(Strings.uiRetrieveDbItemError, package.Key.Name), MessageType.Warning);
                }

                if (!string.IsNullOrEmpty(json))
                {
                    Database downloaded = SerializationService.DeserializeDbFromJSON(json);

                    if (result == null)
                    {
                        result = downloaded;
                    }
                    else
                    {
                        result.Merge(downloaded);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// A failure in either the request or the parsing is logged as an error and gives null.
        /// </summary>
        public static async Task<Database> RetrieveUpdateList()
        {
            try
            {
                return SerializationService.DeserializeDbFromJSON(await GetFromDB.GetCurrentGroupList());
            }
            catch (Exception e)
            {
                EventLog.Message(e.Message, MessageType.Error);
            }

            return null;
        }

        /// <summary>
        /// A method which checks if updates were made and returns True if so alongside with the new database
        /// </summary>
        public static async Task<(bool NeedUpdate, Database UpdatedDb)> CheckForDbUpdates(Database installed)
        {
            Database updated = null;

            try
            {
                updated = await RetrieveUpdateList();
            }
            catch
            {
                EventLog.Message(Strings.uiDbRetrieveError, MessageType.Warning);
            }

            // A missing or empty installed database always needs an update, even when updated is
            // null because the list could not be fetched.
            if (installed == null || installed.IsEmpty())
            {
                return (
                    NeedUpdate: true,
                    UpdatedDb: updated
                );
            }

            if (updated != null)
            {
                // Only subgroup versions are compared. For example, an installed subgroup at
                // version 3 whose match in updated is at version 4 returns true at once, and
                // subgroups absent from updated are ignored.
                foreach (DbNode group in installed.Groups)
                {
                    foreach (DbNode subgroup in group.Subgroups)
                    {
                        DbNode node = updated.Find(subgroup.Id);

                        if (node != null && node.Version > subgroup.Version)
                        {
                            return (
                                NeedUpdate: true,
                                UpdatedDb: updated
                            );
                        }
                    }
                }
            }

            return (
                NeedUpdate: false,
                UpdatedDb: updated
            );
        }

        /// <summary>
        /// A method which downloads the database and extracts it 
        /// </summary>
        public static async Task DownloadArchive(string url, string source, string destination, string username = "", string password = "", DownloadProgressChangedEventHandler progressHandler = null)
        {
            using (WebClient client = new WebClient())
            {
                client.Credentials = new NetworkCredential(username, password);
                client.DownloadProgressChanged += progressHandler;

                // The url is resolved relative to source, so source needs a trailing slash to keep
                // its last segment: a source ending in /data/ with url packs/a.zip gives
                // .../data/packs/a.zip, while without the slash the data segment is dropped.
                Uri fileLocation = new Uri(new Uri(source), url);
                string localResource = Path.Combine(destination, url.Replace("/", @"\"));

                try
                {
                    // Rejects a url whose path lands outside destination once .. segments are
                    // resolved; the IOException falls into the catch below and is only logged.
                    if (!IsInsideFolder(localResource, destination))
                    {
                        throw new IOException();
                    }

                    Directory.CreateDirectory(Path.GetDirectoryName(localResource));
                    await client.DownloadFileTaskAsync(fileLocation, localResource);
                    // Entries go into destination itself rather than into the archive's subfolder,
                    // replacing files an earlier download left there; an entry whose path lands
                    // outside destination is refused. The zip is then deleted so only its contents
                    // remain.
                    using (ZipArchive archive = ZipFile.OpenRead(localResource))
                    {
                        foreach (ZipArchiveEntry entry in archive.Entries)
                        {
                            string file = Path.Combine(destination, entry.FullName);
                            if (!IsInsideFolder(file, destination)) throw new IOException();
                            Directory.CreateDirectory(Path.GetDirectoryName(file));
                            if (entry.Name != "") entry.ExtractToFile(file, true);
                        }
                    }

                    if (File.Exists(localResource))
                    {
                        File.Delete(localResource);
                    }
                }
                catch (Exception)
                {
                    // Every failure, from a bad url to a refused download or an extraction error,
                    // ends here, and the caller's await does not throw.
                    EventLog.Message("Nie można pobrać danych z serwera.", MessageType.Error);
                }
            }
        }

        /// <summary>
        /// Compares full paths case-insensitively. The appended separator stops a sibling such as
        /// C:\data2\x from matching the root C:\data, and an empty folder means the current
        /// directory.
        /// </summary>
        private static bool IsInsideFolder(string path, string folder)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);

            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }

            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A method which checks if theres a new update to the app
        /// </summary>
        /// <param name="url">Url to the json file</param>
        public static async Task<ApplicationUpdateInfo> CheckForAppUpdates(string url)
        {
            // Stays null when the download or the JSON parsing fails, since the exception is
            // discarded.
            ApplicationUpdateInfo updateInfo = null;

            using (WebClient client = new WebClient())
            {
                try
                {
                    updateInfo = SerializationService.DeserializeObjectFromJSON<ApplicationUpdateInfo>(await client.DownloadStringTaskAsync(url));
                }
                catch
                {
                    
                }
            }

            return updateInfo;
        }
    }
}

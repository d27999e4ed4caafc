/*
 * Keeps one shared application object. When it is first created, it reads the assembly version,
 * downloads update info, and loads JSON settings and the local product database from a common data
 * folder. It can then compare installed subgroup versions with the server's group list. Catalogue
 * data arrives per node as JSON, is merged into one Database, tagged by LoadTags and written back
 * to the data file. Close must follow Run, because it saves the database and settings of the
 * instance Run created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;
using System.Windows;
using System.Net.Http;

using Ixberia.AddIn.UI;
using Ixberia.Core;
using Newtonsoft.Json;

namespace Ixberia.AddIn
{
	/// <summary>
	/// Class of a singleton, which holds the data. The class is prepared to work as a singleton, but in fact only solves the issue of static attributes.
	/// </summary>
	public class IxberiaApplication
	{
		#region Static elements

		/// <summary>
		/// Null until Run is first called; Instance returns it without creating it.
		/// </summary>
		private static IxberiaApplication instance;

		/// <summary>
		/// Settings and data files are read and written under this folder, which the constructor
		/// creates before loading them.
		/// </summary>
		public static readonly string DataDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Ixberia");
		public static readonly string DataFile = "ixberia.data";
		public static readonly string CustomFile = "custom.data";
		private static readonly string settingsFile = "ixberia.settings";
		private static readonly string updatelogFile = "updatelog";

		public static IxberiaApplication Instance
		{
			get { return IxberiaApplication.instance; }
		}

		public System.Version AppVersion { get; set; }
		public AppUpdateStatus AppUpdateStatus { get; set; }
		public Database Database { get; set; }
		public Database UpdateList{ get { return updateList; } set { updateList = value; } }
		public bool AutoUpdateOnStartup { get; set; }
		public ApplicationUpdateInfo ApplicationUpdateInfo { get; set; }
		public bool RunUpdate { get; set; }
		public IxberiaForm ApplicationForm { get { return fm; } }
		
		public void ShowEventLog()
		{
			lv.Show();
		}

		private LogView lv = new LogView() { Text = "Ixberia" };

		/// <summary>
		/// Only error messages bring the log window forward; warnings from failed downloads stay in
		/// the log.
		/// </summary>
		private void HandleMessageEvent(object sender, MessageEventArgs e)
		{
			if (e.MessageType == MessageType.Error)
			{
				lv.Show();
			}
		}

		public static event EventHandler<RetrieveDbItemEventArgs> RetrieveDatabaseItemEvent;

		/// <summary>
		/// Copying the delegate to a local first means an unsubscribe between the null check and
		/// the call cannot lead to calling null; sender is null because the event is static.
		/// </summary>
		private static void OnRetrieveNode(RetrieveDbItemEventArgs e)
		{
			EventHandler<RetrieveDbItemEventArgs> handler = RetrieveDatabaseItemEvent;
			if (handler != null)
			{
				handler(null, e);
			}
		}

		/// <summary>
		/// A missing or unreadable settings file falls back to defaults instead of stopping
		/// startup.
		/// </summary>
		private void LoadSettings()
		{
			string settingsPath = Path.Combine(DataDirectory, settingsFile);
			if (File.Exists(settingsPath))
			{
				try
				{
					settings = SerializationService.DeserializeObject<ApplicationSettings>(settingsPath);
				}
				catch 
				{
					settings = new ApplicationSettings();
				}
			}
			else
			{
				settings = new ApplicationSettings();
			}
			AutoUpdateOnStartup = settings.AutoUpdateOnStartup;
		}

		private void SaveSettings()
		{
			if (settings != null)
			{
				settings.AutoUpdateOnStartup = AutoUpdateOnStartup;
				SerializationService.SerializeObject(settings, Path.Combine(DataDirectory, settingsFile));
			}
		}

		/// <summary>
		/// Each key is a node to fetch, and its value is passed as the first argument of the
		/// download call. A failed or empty download is skipped after a warning, so the result
		/// holds only successful nodes. It is null when the list is empty or every download fails.
		/// </summary>
		public Database RetrieveDatabase(Dictionary<DbNode, int> packagelist)
		{
			Database db = null;
			foreach (KeyValuePair<DbNode, int> pair in packagelist)
			{
				string s = string.Empty;
				OnRetrieveNode(new RetrieveDbItemEventArgs(pair.Key));
				try
				{
					s = AldeTia.EF_interface.GetFromDB.UpdateIxberia(pair.Value, pair.Key.GroupId, pair.Key.Id);
				}
				catch
				{
					EventLog.Message(string.Format(Strings.uiRetrieveDbItemError, pair.Key.Name), MessageType.Warning);
				}
				if (string.IsNullOrEmpty(s) == false)
				{
					Database updated = SerializationService.DeserializeDbFromJSON(s);
					// The first successful result becomes the base, and later ones are merged into
					// it.
					if (db == null)
					{
						db = updated;
					}
					else
					{
						db.Merge(updated);
					}
				}
			}
			return db;
		}

		public Database RetrieveUpdateList()
		{
			string update = AldeTia.EF_interface.GetFromDB.GetCurrentGroupList();
			return SerializationService.DeserializeDbFromJSON(update);
		}

		/// <summary>
		/// Replaces the in-memory catalogue and writes it straight to the data file.
		/// </summary>
		public void SetDatabase(Database db)
		{
			this.Database = db;
			SerializationService.SerializeDatabase(db);
		}

		/// <summary>
		/// Both tag tables are rebuilt on every call and overwrite tags on matching nodes and
		/// parameters.
		/// </summary>
		public static void LoadTags(Database db)
		{
			GuidTagFactory.Create().AttachToDB(db);
			NodeTags.Create().AttachToDB(db);
		}
		
		/// <summary>
		/// Without a data file the application starts with an empty Database rather than null.
		/// </summary>
		private void LoadDatabase()
		{
			string path = Path.Combine(DataDirectory, DataFile);
			if (File.Exists(path))
			{
				Database = SerializationService.DeserializeDbFromFile(path);
				LoadTags(Database);
			}
			else
			{
				Database = new Database();
			}
		}

		private Database LoadDatabase(string path)
		{
			if (File.Exists(path))
			{
				Database db = SerializationService.DeserializeDbFromFile(path);
				LoadTags(db);
				return db;
			}
			else
				return null;
		}

		/// <summary>
		/// Returns true when a download is needed: always for a missing or empty install, where
		/// updated stays null. Otherwise it returns true as soon as any installed subgroup has a
		/// lower Version than the same id in the server list, e.g. installed 3 against server 4. A
		/// failed list download logs a warning and returns false.
		/// </summary>
		public bool CheckForDbUpdates(Database installed, out Database updated)
		{
			updated = null;
			if(installed==null || installed.IsEmpty())
				return true;
			try
			{
				updated = RetrieveUpdateList();
			}
			catch
			{
				EventLog.Message(Strings.uiDbRetrieveError, MessageType.Warning);

			}
			if (updated != null)
			{
				foreach (var grp in installed.Groups)
				{
					foreach (var sgrp in grp.Subgroups)
					{
						DbNode updatedNode = updated.Find(sgrp.Id);

						if (updatedNode != null)
							if (updatedNode.Version > sgrp.Version)
								return true;
					}
				}
			}
			return false;
		}

		public void CheckForAppUpdates()
		{
			string suffix = ".txt";
			suffix = ".2016.txt";
			using (var client = new HttpClient())
			{
				try
				{
					// Blocks until the text is downloaded; any failure is swallowed and leaves
					// ApplicationUpdateInfo unchanged.
					var response = client.GetStringAsync("http://updates.example/app/version" + suffix).Result;
					ApplicationUpdateInfo = SerializationService.DeserializeObjectFromJSON<ApplicationUpdateInfo>(response);
				}
				catch { }
			}
			// DbNew is tested second, so it wins when both comparisons hold.
			if (ApplicationUpdateInfo != null)
			{
				if (ApplicationUpdateInfo.CurrentVersion > AppVersion)
					AppUpdateStatus = AppUpdateStatus.AppNew;
				if (ApplicationUpdateInfo.DatabaseVersion > AppVersion)
					AppUpdateStatus = AppUpdateStatus.DbNew;
			}
		}
		
		#endregion
		
		IxberiaForm fm;
		Database updateList;
		ApplicationSettings settings;

		/// <summary>
		/// Prepares all data.
		/// </summary>
		private IxberiaApplication()
		{

			// START CHECKING FOR UPDATES
			AppVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
			// AppVersion must be set first because CheckForAppUpdates compares against it.
			CheckForAppUpdates();
			// END CHECKING FOR UPDATES

			EventLog.MessageEvent += new EventHandler<MessageEventArgs>(HandleMessageEvent);

			// Created before settings and data are read, so later saves have a folder to write to.
			Directory.CreateDirectory(DataDirectory);
			LoadSettings();
			fm = new IxberiaForm();
			LoadDatabase();
			// Runs only after LoadDatabase, since it compares against the loaded catalogue; the
			// server group list goes into updateList.
			if (AutoUpdateOnStartup && AppUpdateStatus != AppUpdateStatus.DbNew)
			{
				RunUpdate = this.CheckForDbUpdates(this.Database, out updateList);
			}
		}

		/// <summary>
		/// Creates the instance on the first call and returns the same object afterwards.
		/// </summary>
		public static IxberiaApplication Run()
		{
			if (instance == null)
			{
				instance = new IxberiaApplication();
			}
			return instance;
		}

		/// <summary>
		/// Needs Run to have been called, since it uses that instance.
		/// </summary>
		public static void Close()
		{
			SerializationService.SerializeDatabase(instance.Database);
			instance.SaveSettings();
		}

	}
}

/*
 * Wraps Newtonsoft.Json for the database, settings and update info, writing indented JSON.
 * ReadText and WriteText log a failure as an error, which opens the log window, and then carry on;
 * a failed read yields an empty string. DeserializeObject reads the file directly, so its errors
 * reach the caller, and LoadSettings catches them.
 */
using System;
using System.IO;
using System.Windows;
using Ixberia.AddIn.UI;
using Newtonsoft.Json;

namespace Ixberia.AddIn
{
	public static class SerializationService
	{
		/// <summary>
		/// Always writes to the fixed data file, whatever database is passed.
		/// </summary>
		public static void SerializeDatabase(this Database db)
		{
			WriteText(Path.Combine(IxberiaApplication.DataDirectory, IxberiaApplication.DataFile), JsonConvert.SerializeObject(db, Formatting.Indented));
		}

		public static Database DeserializeDbFromFile(string filename = "")
		{
			// An empty filename means the default data file.
			return JsonConvert.DeserializeObject<Database>(
				ReadText(string.IsNullOrEmpty(filename) ? Path.Combine(IxberiaApplication.DataDirectory, IxberiaApplication.DataFile) : filename)
				);
		}

		public static Database DeserializeDbFromJSON(string json)
		{
			return JsonConvert.DeserializeObject<Database>(json);
		}

		public static void SerializeObject(object o, string path)
		{
			WriteText(path, JsonConvert.SerializeObject(o, Formatting.Indented));
		}

		public static T DeserializeObject<T>(string path)
		{
			return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
		}

		public static T DeserializeObjectFromJSON<T>(string json)
		{
			return JsonConvert.DeserializeObject<T>(json);
		}

		public static string ReadText(string filename)
		{
			string text = string.Empty;
			try
			{
				text = File.ReadAllText(filename);
			}
			catch (Exception ex)
			{
				EventLog.Message(ex.Message, MessageType.Error);
			}
			return text;
		}
		public static void WriteText(string filename, string content)
		{
			try
			{
				File.WriteAllText(filename, content);
			}
			catch (Exception ex)
			{
				EventLog.Message(ex.Message, MessageType.Error);
			}
		}
	}
}

/*
 * Converts the catalogue and other objects to and from indented JSON, and reads or writes the text
 * files that hold them. The text helpers catch every exception, report its message through
 * EventLog as an Error and carry on. A failed read therefore yields an empty string, and a failed
 * write leaves nothing written. DeserializeObject instead reads the file directly and lets
 * exceptions reach the caller.
 */
using Newtonsoft.Json;
using System;
using System.Xml.Serialization;
using System.IO;

namespace Ixberia.Core
{
    /// <summary>
    /// Вспомогательные методы для сериализации и десериализации объектов,
    /// а также файловые методы ввода-вывода
    /// </summary>
    public static class SerializationService
    {
        /// <summary>
        /// This is an extension method. The filename is joined to the data directory, so callers
        /// pass a bare name such as the default data file name.
        /// </summary>
        public static void SerializeDatabase(this Database db, string filename)
        {
            WriteText(Path.Combine(IxberiaApplication.DataDirectory, filename), JsonConvert.SerializeObject(db, Formatting.Indented));
        }
        public static Database DeserializeDbFromFile(string filename)
        {
            // A null or empty filename falls back to the default data file; any other value is
            // used as given. An unreadable file reaches the JSON parser as an empty string.
            return JsonConvert.DeserializeObject<Database>(
                ReadText(
                    filename == null || filename == string.Empty ?
                    Path.Combine(IxberiaApplication.DataDirectory, IxberiaApplication.DataFile) :
                    filename));
        }
        public static Database DeserializeDbFromJSON(string json)
        {
            return JsonConvert.DeserializeObject<Database>(json);
        }

        /// <summary>
        /// Базовый метод сериализации объекта в файл
        /// </summary>
        /// <param name="o">обьект</param>
        /// <param name="path">путь к файлу</param>
        public static void SerializeObject(object o, string path)
        {
            WriteText(path, JsonConvert.SerializeObject(o, Formatting.Indented));
        }

        /// <summary>
        /// Базовый метод десериализации объекта из файла
        /// </summary>
        /// <typeparam name="T">тип объекта</typeparam>
        /// <param name="path">путь к файлу</param>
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
            string content = string.Empty;
            try
            {
                content = File.ReadAllText(filename);
            }
            catch (Exception e)
            {
                EventLog.Message(e.Message, MessageType.Error);
            }

            return content;
        }

        public static void WriteText(string filename, string content)
        {
            try
            {
                File.WriteAllText(filename, content);
            }
            catch (Exception e)
            {
                EventLog.Message(e.Message, MessageType.Error);
            }
        }
    }
}

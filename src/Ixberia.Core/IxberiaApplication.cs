/*
 * Runs the plugin as one shared instance. Run builds it once; the constructor hooks the event log,
 * creates the common data folder and the main form, then loads the catalogue from its JSON file
 * with tags attached. Run then reads a config value from the 64-bit local-machine registry and
 * keeps its first run of digits in AppConfig. Close writes the catalogue back to the same file and
 * flushes the event log beside it. Instance stays null until Run is called, so Close and every
 * user of Instance depend on Run having happened first.
 */
using System;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Text.RegularExpressions;

namespace Ixberia.Core
{
    public class IxberiaApplication
    {
        /// <summary>
        /// Путь к базе данных памяти
        /// </summary>
        public static readonly string DataDirectory = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "Ixberia");

        /// <summary>
        /// Путь к файл памяти
        /// </summary>
        public static readonly string FilesDirectory = Path.Combine(
            DataDirectory,
            "Data");

        /// <summary>
        /// These are bare file names. SerializeDatabase and LoadDatabase both join them to
        /// DataDirectory, so loading and saving use the same file.
        /// </summary>
        public static readonly string DataFile = "ixberia.data";
        public static readonly string CustomFile = "custom.data";
        private static readonly string eventlogfile = "ixberia.log";
        public static readonly string UpdateFilename = "app/version.txt";

        public Version AppVersion = new Version("1.0.0.0");

        private static IxberiaApplication instance = null;
        public static IxberiaApplication Instance => instance;

        public Version AssemblyVersion { get; set; }

        public string AppConfig { get; set; }
        public string AppType { get; set; }

        public ApplicationUpdateInfo ApplicationUpdateInfo { get; set; }
        public Database Database { get; set; }

        private IxberiaForm fm;
        public IxberiaForm ApplicationForm => fm;

        /// <summary>
        /// This is created by a field initializer, which runs before the constructor body. The log
        /// window is therefore subscribed to EventLog ahead of HandleMessageEvent and already
        /// receives the startup message.
        /// </summary>
        private LogView lv = new LogView() { Text = "Ixberia" };

        /// <summary>
        /// Создает и запускает новый экземпляр приложения
        /// </summary>
        private IxberiaApplication()
        {
            EventLog.MessageEvent += new EventHandler<MessageEventArgs>(HandleMessageEvent);
            //получение версии сборки
            AssemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            //отправить сообщение о запуске
            EventLog.Message($"Ixberia Application for Revit v.{AssemblyVersion}", MessageType.Info);
            //создать директорию памяти
            Directory.CreateDirectory(DataDirectory);
            //создать окно приложения
            fm = new IxberiaForm(); 
            //загрузить хранилище
            LoadDatabase(); 
        }

        private void HandleMessageEvent(object sender, MessageEventArgs e)
        {
            // Only Error messages bring the window up; warnings and info are still appended to it
            // but stay hidden. Show also brings the window back after the user has closed it,
            // because closing only hides it.
            if (e.MessageType == MessageType.Error)
            {
                lv.Show();
            }
        }

        public void ShowEventLog()
        {
            lv.Show();
        }

        /// <summary>
        /// Запускает приложение в режиме Revit (по умолчанию)
        /// </summary>
        /// <param name="mode">0 - оболочка Revit</param>
        /// <returns>экземпляр IxberiaApplication</returns>
        public static IxberiaApplication Run(int mode = 0)
        {
            if (instance == null) instance = new IxberiaApplication();
            // Only mode 0 sets AppType, and the registry subkey path below is built from AppType.
            if (mode == 0) instance.AppType = "Revit";

            //load app specific configuration from registry
            string configValue;
            using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            using (var configKey = baseKey.OpenSubKey($@"SOFTWARE\mileRex\Ixberia\{instance.AppType}"))
                configValue = (string)configKey?.GetValue("Config");

            //check for revit version key in case of registry corruption
            Regex re = new Regex(@"\d+");
            // Keeps the first run of digits: a stored value "ab2022c", for example, yields "2022";
            // a missing key or value yields "".
            var detectVersion = re.Match(configValue ?? "");

            //write config
            instance.AppConfig = detectVersion.ToString();
            return instance;
        }

        public static void LoadTags(Database db)
        {
            GuidTagFactory.Create()
                .AttachToDB(db);
            NodeTags.Create()
                .AttachToDB(db);
        }

        /// <summary>
        /// Загрузить хранилище
        /// </summary>
        private Database LoadDatabase(string filename)
        {
            Database db;
            if (File.Exists(filename))
            {
                db = SerializationService.DeserializeDbFromFile(filename);
                LoadTags(db);
            }
            else db = new Database();
            return db;
        }

        /// <summary>
        /// Загрузить хранилище в общем процессе приложения
        /// </summary>
        public void LoadDatabase()
        {
            // When the file does not exist, the result is an empty Database with no tags attached.
            Database = LoadDatabase(Path.Combine(DataDirectory, DataFile));
        }
        /// <summary>
        /// The save goes through SerializeDatabase, which reports write errors to the event log
        /// instead of throwing. The log is flushed after the save, so any error the save reports is
        /// logged before the flush.
        /// </summary>
        public static void Close()
        {
            //serialize database
            instance.Database.SerializeDatabase(DataFile);

            //log flush
            EventLog.Flush(Path.Combine(DataDirectory, eventlogfile));
        }
    }
}

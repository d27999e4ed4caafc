/*
 * Gives strongly typed access to the UI strings in the Strings resource. Each static property
 * fetches one string by a key equal to its own name, through a single lazily created
 * ResourceManager, using the Culture override when one is set. Nothing is stored per string, so
 * every read looks the resource up again and follows a change of Culture at once. The properties
 * are read-only, and new strings come from the resource file rather than from edits here.
 */
namespace Ixberia.Core
{
    // Этот тип создан с помощью StronglyTypedResourceBuilder
    // класса. Чтобы добавить или удалить член, измените файл .ResX, а затем снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    /// <summary>
    ///   Класс ресурсов со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Strings {
        
        /// <summary>
        /// Created on first access of ResourceManager and reused afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null until set. A null culture passed to GetString makes ResourceManager use the current
        /// thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is internal and empty because the class holds only static members, so no
        /// instance is needed to read a string.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The check runs on every access, but after the first one it always finds the
                // stored manager.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the namespace plus class name of the embedded
                    // resource, and it is looked up in the assembly that defines Strings. A
                    // mismatch shows up as MissingManifestResourceException on the first string
                    // read, not here.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ixberia.Core.Strings", typeof(Strings).Assembly);
                    // Stored only after the manager is fully constructed, so a reader never sees a
                    // partly built one.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурсов со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            // Returns only the override stored here, not the culture actually used, so null means
            // the thread's UI culture applies.
            get {
                return resourceCulture;
            }
            // Setting Culture affects only lookups made through this class, and it affects every
            // later property read, because no string is cached here.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фильтры.
        /// </summary>
        public static string guiFilterBtn {
            // Key strings are literal and checked only at run time. If the resource has no entry
            // with this exact name, GetString returns null instead of throwing.
            get {
                return ResourceManager.GetString("guiFilterBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавление устройства.
        /// </summary>
        public static string uiAddItem {
            // When the requested culture has no entry for the key, ResourceManager falls back
            // through its parent cultures to the neutral resources embedded in the assembly. It
            // returns null only if none of them has the key.
            get {
                return ResourceManager.GetString("uiAddItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Доступна новая версия приложения. Нажмите кнопку &quot;Да&quot; для скачивания..
        /// </summary>
        public static string uiAppNewPrompt {
            // The doc comments quote the neutral-culture text; under another Culture the returned
            // string may differ.
            get {
                return ResourceManager.GetString("uiAppNewPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ваша версия приложения устарела, и не может подключиться к новой базе данных..
        /// </summary>
        public static string uiAppOutdated {
            // The second argument is the shared resourceCulture field, so all strings follow the
            // one Culture setting together.
            get {
                return ResourceManager.GetString("uiAppOutdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подключиться к новой базе данных? Окно PDF документации будет открыто после установки семейств..
        /// </summary>
        public static string uiAppUpdatePrompt {
            get {
                return ResourceManager.GetString("uiAppUpdatePrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комплектация узла.
        /// </summary>
        public static string uiAssemblyDiagram {
            get {
                return ResourceManager.GetString("uiAssemblyDiagram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Автоматическая проверка обновлений.
        /// </summary>
        public static string uiAutoUpdateCheck {
            get {
                return ResourceManager.GetString("uiAutoUpdateCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отмена.
        /// </summary>
        public static string uiCancel {
            get {
                return ResourceManager.GetString("uiCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тех. характеристики.
        /// </summary>
        public static string uiCharacteristics {
            get {
                return ResourceManager.GetString("uiCharacteristics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Закрыть.
        /// </summary>
        public static string uiClose {
            get {
                return ResourceManager.GetString("uiClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Строки браузера.
        /// </summary>
        public static string uiCmdBrowser {
            get {
                return ResourceManager.GetString("uiCmdBrowser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Спецификация.
        /// </summary>
        public static string uiCmdReport {
            get {
                return ResourceManager.GetString("uiCmdReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фильтр типоразмеров..
        /// </summary>
        public static string uiCsvFilter {
            get {
                return ResourceManager.GetString("uiCsvFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Текущая версия.
        /// </summary>
        public static string uiCurrentVersion {
            get {
                return ResourceManager.GetString("uiCurrentVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка соединения с базой данных..
        /// </summary>
        public static string uiDbRetrieveError {
            // If the entry under this key is not a string, GetString throws
            // InvalidOperationException instead of converting it.
            get {
                return ResourceManager.GetString("uiDbRetrieveError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Доступны новые данные..
        /// </summary>
        public static string uiDbUpdatesAvailable {
            get {
                return ResourceManager.GetString("uiDbUpdatesAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Скачать.
        /// </summary>
        public static string uiDownload {
            get {
                return ResourceManager.GetString("uiDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка загрузки данных..
        /// </summary>
        public static string uiDownloadError {
            get {
                return ResourceManager.GetString("uiDownloadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Скачивание..
        /// </summary>
        public static string uiDownloading {
            get {
                return ResourceManager.GetString("uiDownloading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Загрузка данных пакета.
        /// </summary>
        public static string uiDownloadingPackageData {
            get {
                return ResourceManager.GetString("uiDownloadingPackageData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Эффективная площадь.
        /// </summary>
        public static string uiEffectiveSurface {
            get {
                return ResourceManager.GetString("uiEffectiveSurface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка.
        /// </summary>
        public static string uiError {
            get {
                return ResourceManager.GetString("uiError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Семейство.
        /// </summary>
        public static string uiFamily {
            get {
                return ResourceManager.GetString("uiFamily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить.
        /// </summary>
        public static string uiInsert {
            get {
                return ResourceManager.GetString("uiInsert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Установленная версия.
        /// </summary>
        public static string uiInstalledVersion {
            get {
                return ResourceManager.GetString("uiInstalledVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание.
        /// </summary>
        public static string uiItemViewDescription {
            get {
                return ResourceManager.GetString("uiItemViewDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Типовые размеры.
        /// </summary>
        public static string uiItemViewDimensions {
            get {
                return ResourceManager.GetString("uiItemViewDimensions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фотография устройства.
        /// </summary>
        public static string uiItemViewPicture {
            get {
                return ResourceManager.GetString("uiItemViewPicture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Макс:.
        /// </summary>
        public static string uiMaxValue {
            get {
                return ResourceManager.GetString("uiMaxValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Мин:.
        /// </summary>
        public static string uiMinValue {
            get {
                return ResourceManager.GetString("uiMinValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новая версия приложения:.
        /// </summary>
        public static string uiNewAppVersion {
            get {
                return ResourceManager.GetString("uiNewAppVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новая версия базы данных:.
        /// </summary>
        public static string uiNewDbVersion {
            get {
                return ResourceManager.GetString("uiNewDbVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Автономный режим..
        /// </summary>
        public static string uiOffline {
            get {
                return ResourceManager.GetString("uiOffline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ОК.
        /// </summary>
        public static string uiOK {
            get {
                return ResourceManager.GetString("uiOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Характеристики ECO.
        /// </summary>
        public static string uiOnyxViewEfficiency {
            get {
                return ResourceManager.GetString("uiOnyxViewEfficiency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Характеристики HR.
        /// </summary>
        public static string uiOnyxViewThroughput {
            get {
                return ResourceManager.GetString("uiOnyxViewThroughput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пакет.
        /// </summary>
        public static string uiPackage {
            get {
                return ResourceManager.GetString("uiPackage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пакет семейств актуален по сравнению с Ixberia Database и Module API..
        /// </summary>
        public static string uiPackagesUpToDate {
            get {
                return ResourceManager.GetString("uiPackagesUpToDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Dimensions.
        /// </summary>
        public static string uiParamGroupDimensions {
            // The four uiParamGroup keys share a prefix but are separate entries. Renaming one in
            // the resource file means renaming its property too, because the key literal and the
            // property name are kept equal.
            get {
                return ResourceManager.GetString("uiParamGroupDimensions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Electric.
        /// </summary>
        public static string uiParamGroupElectric {
            get {
                return ResourceManager.GetString("uiParamGroupElectric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на General.
        /// </summary>
        public static string uiParamGroupGeneral {
            get {
                return ResourceManager.GetString("uiParamGroupGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Mechanical.
        /// </summary>
        public static string uiParamGroupMechanical {
            get {
                return ResourceManager.GetString("uiParamGroupMechanical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка загрузки выбранного объекта DB..
        /// </summary>
        public static string uiRetrieveDbItemError {
            get {
                return ResourceManager.GetString("uiRetrieveDbItemError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Загрузка Базы данных..
        /// </summary>
        public static string uiRetrievingDB {
            get {
                return ResourceManager.GetString("uiRetrievingDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Модификация.
        /// </summary>
        public static string uiType {
            get {
                return ResourceManager.GetString("uiType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновления.
        /// </summary>
        public static string uiUpdateCaption {
            get {
                return ResourceManager.GetString("uiUpdateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проверить обновления.
        /// </summary>
        public static string uiUpdateCheck {
            get {
                return ResourceManager.GetString("uiUpdateCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на View Details.
        /// </summary>
        public static string uiViewDetails {
            get {
                return ResourceManager.GetString("uiViewDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Семейства.
        /// </summary>
        public static string uiViewFamilies {
            get {
                return ResourceManager.GetString("uiViewFamilies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Параметры.
        /// </summary>
        public static string uiViewParameters {
            get {
                return ResourceManager.GetString("uiViewParameters", resourceCulture);
            }
        }
    }
}

namespace ChartBuilder.Resourses {
    /// <summary>
    ///   Класс ресурсов со строгим типом для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Language {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Language() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, используемый этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ChartBuilder.Resourses.Language", typeof(Language).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгим типом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Производитель версии/.
        /// </summary>
        public static string AboutVendor {
            get {
                return ResourceManager.GetString("AboutVendor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Версия: 1.0.1/.
        /// </summary>
        public static string AboutVersion {
            get {
                return ResourceManager.GetString("AboutVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Серийный номер батареи: {0}/.
        /// </summary>
        public static string BatteryNumberLabel {
            get {
                return ResourceManager.GetString("BatteryNumberLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /ЭП {0}/.
        /// </summary>
        public static string ChartCellNumber {
            get {
                return ResourceManager.GetString("ChartCellNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Напряжение: {0} В/.
        /// </summary>
        public static string ChartVoltage {
            get {
                return ResourceManager.GetString("ChartVoltage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /ЭП №/.
        /// </summary>
        public static string DGridCellNumber {
            get {
                return ResourceManager.GetString("DGridCellNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Сопротивление/.
        /// </summary>
        public static string DGridResistance {
            get {
                return ResourceManager.GetString("DGridResistance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Напряжение/.
        /// </summary>
        public static string DGridVoltage {
            get {
                return ResourceManager.GetString("DGridVoltage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Идеальный уровень {0} = {1:###.00} {2}/.
        /// </summary>
        public static string DispIdealLevelLabel {
            get {
                return ResourceManager.GetString("DispIdealLevelLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Основной уровень {0} = {1:###.00} {2}/.
        /// </summary>
        public static string DispMajorLevelLabel {
            get {
                return ResourceManager.GetString("DispMajorLevelLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на en-US.
        /// </summary>
        public static string EnLang {
            get {
                return ResourceManager.GetString("EnLang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Ошибка чтения настроек приложения: {0}/.
        /// </summary>
        public static string ErrorReadFile {
            get {
                return ResourceManager.GetString("ErrorReadFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Фиксированная ось/.
        /// </summary>
        public static string FixAxisLabel {
            get {
                return ResourceManager.GetString("FixAxisLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Частота: {0:###.0} Гц/.
        /// </summary>
        public static string FrequencyLabel {
            get {
                return ResourceManager.GetString("FrequencyLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /% от медианы/.
        /// </summary>
        public static string IdealLevelUnit {
            get {
                return ResourceManager.GetString("IdealLevelUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Язык (Language):/.
        /// </summary>
        public static string LanguageLabel {
            get {
                return ResourceManager.GetString("LanguageLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Справка/.
        /// </summary>
        public static string MenuAbout {
            get {
                return ResourceManager.GetString("MenuAbout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Закрыть/.
        /// </summary>
        public static string MenuClose {
            get {
                return ResourceManager.GetString("MenuClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Файл/.
        /// </summary>
        public static string MenuFile {
            get {
                return ResourceManager.GetString("MenuFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Открыть/.
        /// </summary>
        public static string MenuOpen {
            get {
                return ResourceManager.GetString("MenuOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Сохранить/.
        /// </summary>
        public static string MenuSave {
            get {
                return ResourceManager.GetString("MenuSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Угол (°)/.
        /// </summary>
        public static string ParamAngle {
            get {
                return ResourceManager.GetString("ParamAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Параметр:/.
        /// </summary>
        public static string ParameterLabel {
            get {
                return ResourceManager.GetString("ParameterLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Комп. сопротивление (мОм)/.
        /// </summary>
        public static string ParamImpedance {
            get {
                return ResourceManager.GetString("ParamImpedance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Комп. реактивность (мОм)/.
        /// </summary>
        public static string ParamReactance {
            get {
                return ResourceManager.GetString("ParamReactance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Комп. проводимость (мОм)/.
        /// </summary>
        public static string ParamResistance {
            get {
                return ResourceManager.GetString("ParamResistance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на ru-RU.
        /// </summary>
        public static string RuLang {
            get {
                return ResourceManager.GetString("RuLang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Станд. отклонение (%)/.
        /// </summary>
        public static string ScatterCalcLabel {
            get {
                return ResourceManager.GetString("ScatterCalcLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Ст. откл. от медианы = {0:##.00} {1}/.
        /// </summary>
        public static string ScatterCalcValue {
            get {
                return ResourceManager.GetString("ScatterCalcValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Станд. отклонение (%)/.
        /// </summary>
        public static string ScatterCompLabel {
            get {
                return ResourceManager.GetString("ScatterCompLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /%/.
        /// </summary>
        public static string ScatterCompUnit {
            get {
                return ResourceManager.GetString("ScatterCompUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Сортировать столбцы по углу фазового сдвига/.
        /// </summary>
        public static string SortAngle {
            get {
                return ResourceManager.GetString("SortAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /по умолчанию/.
        /// </summary>
        public static string SortDirection {
            get {
                return ResourceManager.GetString("SortDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Сортировать столбцы по импедансу/.
        /// </summary>
        public static string SortImpedance {
            get {
                return ResourceManager.GetString("SortImpedance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Сортировка (SortBy):/.
        /// </summary>
        public static string SortLabel {
            get {
                return ResourceManager.GetString("SortLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Сортировать столбцы по ИД номеру/.
        /// </summary>
        public static string SortNumber {
            get {
                return ResourceManager.GetString("SortNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Сортировать столбцы по реактивному сопротивлению/.
        /// </summary>
        public static string SortReactance {
            get {
                return ResourceManager.GetString("SortReactance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Сортировать столбцы по активному сопротивлению/.
        /// </summary>
        public static string SortResistance {
            get {
                return ResourceManager.GetString("SortResistance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Сортировать столбцы по напряжению/.
        /// </summary>
        public static string SortVoltage {
            get {
                return ResourceManager.GetString("SortVoltage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Комп. проводимость - это сопротивление ЭП постоянному току. Отклонение программа вычисляет от средней компенсированной проводимости корпуса/.
        /// </summary>
        public static string ToolTipDefinComp {
            get {
                return ResourceManager.GetString("ToolTipDefinComp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Медиана - это среднее значение параметра выборки, отсортированной по возрастанию/.
        /// </summary>
        public static string ToolTipDefinMedian {
            get {
                return ResourceManager.GetString("ToolTipDefinMedian", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Значение Rmax используется программой для расчёта оптимальных границ оси ординат. Если Rmax равно 0, то программа его вычисляет сама/.
        /// </summary>
        public static string ToolTipDefinRmax {
            get {
                return ResourceManager.GetString("ToolTipDefinRmax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Значение Rmin используется программой для расчёта оптимальных границ оси ординат. Если Rmin равно 0, то программа его вычисляет сама/.
        /// </summary>
        public static string ToolTipDefinRmin {
            get {
                return ResourceManager.GetString("ToolTipDefinRmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на /Разброс (%) - это случайное отклонение параметра ЭП от среднего значения, в процентах/.
        /// </summary>
        public static string ToolTipDefinScatter {
            get {
                return ResourceManager.GetString("ToolTipDefinScatter", resourceCulture);
            }
        }
    }
}

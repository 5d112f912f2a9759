namespace Prime.Resources {
    /// <summary>
    ///   Ein stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um eine Neukompilierung zu verursachen, überarbeiten Sie die Datei ".ResX" und führen Sie ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FormatResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FormatResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Prime.Resources.FormatResources", typeof(FormatResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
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
        
        public static string CalendarDay {
            get {
                return ResourceManager.GetString("CalendarDay", resourceCulture);
            }
        }
        
        public static string CalendarDayShort {
            get {
                return ResourceManager.GetString("CalendarDayShort", resourceCulture);
            }
        }
        
        public static string CalendarHour {
            get {
                return ResourceManager.GetString("CalendarHour", resourceCulture);
            }
        }
        
        public static string CalendarHourShort {
            get {
                return ResourceManager.GetString("CalendarHourShort", resourceCulture);
            }
        }
        
        public static string CalendarMin {
            get {
                return ResourceManager.GetString("CalendarMin", resourceCulture);
            }
        }
        
        public static string CalendarMinShort {
            get {
                return ResourceManager.GetString("CalendarMinShort", resourceCulture);
            }
        }
        
        public static string CalendarMonth {
            get {
                return ResourceManager.GetString("CalendarMonth", resourceCulture);
            }
        }
        
        public static string CalendarMonthShort {
            get {
                return ResourceManager.GetString("CalendarMonthShort", resourceCulture);
            }
        }
        
        public static string CalendarQuarter {
            get {
                return ResourceManager.GetString("CalendarQuarter", resourceCulture);
            }
        }
        
        public static string CalendarQuarterShort {
            get {
                return ResourceManager.GetString("CalendarQuarterShort", resourceCulture);
            }
        }
        
        public static string CalendarWeek {
            get {
                return ResourceManager.GetString("CalendarWeek", resourceCulture);
            }
        }
        
        public static string CalendarWeekShort {
            get {
                return ResourceManager.GetString("CalendarWeekShort", resourceCulture);
            }
        }
        
        public static string CalendarYear {
            get {
                return ResourceManager.GetString("CalendarYear", resourceCulture);
            }
        }
        
        public static string CalendarYearShort {
            get {
                return ResourceManager.GetString("CalendarYearShort", resourceCulture);
            }
        }
        
        public static string ReferenceTypeFinishFinishShort {
            get {
                return ResourceManager.GetString("ReferenceTypeFinishFinishShort", resourceCulture);
            }
        }
        
        public static string ReferenceTypeFinishStartShort {
            get {
                return ResourceManager.GetString("ReferenceTypeFinishStartShort", resourceCulture);
            }
        }
        
        public static string ReferenceTypeStartFinishShort {
            get {
                return ResourceManager.GetString("ReferenceTypeStartFinishShort", resourceCulture);
            }
        }
        
        public static string ReferenceTypeStartStartShort {
            get {
                return ResourceManager.GetString("ReferenceTypeStartStartShort", resourceCulture);
            }
        }
        
        public static string WorkingDay {
            get {
                return ResourceManager.GetString("WorkingDay", resourceCulture);
            }
        }
        
        public static string WorkingDayShort {
            get {
                return ResourceManager.GetString("WorkingDayShort", resourceCulture);
            }
        }
        
        public static string WorkingHour {
            get {
                return ResourceManager.GetString("WorkingHour", resourceCulture);
            }
        }
        
        public static string WorkingHourShort {
            get {
                return ResourceManager.GetString("WorkingHourShort", resourceCulture);
            }
        }
        
        public static string WorkingMinute {
            get {
                return ResourceManager.GetString("WorkingMinute", resourceCulture);
            }
        }
        
        public static string WorkingMinuteShort {
            get {
                return ResourceManager.GetString("WorkingMinuteShort", resourceCulture);
            }
        }
        
        public static string WorkingMonth {
            get {
                return ResourceManager.GetString("WorkingMonth", resourceCulture);
            }
        }
        
        public static string WorkingMonthShort {
            get {
                return ResourceManager.GetString("WorkingMonthShort", resourceCulture);
            }
        }
        
        public static string WorkingQuarter {
            get {
                return ResourceManager.GetString("WorkingQuarter", resourceCulture);
            }
        }
        
        public static string WorkingQuarterShort {
            get {
                return ResourceManager.GetString("WorkingQuarterShort", resourceCulture);
            }
        }
        
        public static string WorkingWeek {
            get {
                return ResourceManager.GetString("WorkingWeek", resourceCulture);
            }
        }
        
        public static string WorkingWeekShort {
            get {
                return ResourceManager.GetString("WorkingWeekShort", resourceCulture);
            }
        }
        
        public static string WorkingYear {
            get {
                return ResourceManager.GetString("WorkingYear", resourceCulture);
            }
        }
        
        public static string WorkingYearShort {
            get {
                return ResourceManager.GetString("WorkingYearShort", resourceCulture);
            }
        }
    }
}

/*
 * User-scoped, roaming application settings with one shared synchronized instance. They hold the
 * stored window layout collection and a boolean flag that defaults to true, and values are read
 * and written through the settings indexer by property name.
 */
namespace Prime.Client.MainSettings {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    [global::System.Configuration.SettingsManageabilityAttribute(global::System.Configuration.SettingsManageability.Roaming)]
    public sealed class FormLayout : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Synchronized wraps the instance so its settings can be accessed from several threads;
        /// all callers share it through Default.
        /// </summary>
        private static readonly FormLayout defaultInstance = ((FormLayout)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new FormLayout())));

        public static FormLayout Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public FormLayoutSettingsCollection FormLayouts {
            get {
                return ((FormLayoutSettingsCollection)(this["FormLayouts"]));
            }
            set {
                this["FormLayouts"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpdateSettings {
            get {
                // The cast unboxes the stored value; the declared default makes it true until
                // assigned.
                return ((bool)(this["UpdateSettings"]));
            }
            set {
                this["UpdateSettings"] = value;
            }
        }
    }
}

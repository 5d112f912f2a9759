namespace Prime.Client.Properties {
    
    /// <summary>
    ///   A strongly-typed resource class for the dialogs' status and save texts (Resources.resx).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Prime.Client.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Es wurden Änderungen vorgenommen. Möchten Sie die Änderungen speichern?.
        /// </summary>
        internal static string MessageSaveChanges {
            get {
                return ResourceManager.GetString("MessageSaveChanges", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Es wurden Änderungen vorgenommen. Möchten Sie die Änderungen verwerfen?.
        /// </summary>
        internal static string MessageSaveChangesCancelPressed {
            get {
                return ResourceManager.GetString("MessageSaveChangesCancelPressed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die Eingaben sind unvollständig oder ungültig und können nicht gespeichert werden. Möchten Sie die Änderungen verwerfen?.
        /// </summary>
        internal static string MessageSaveChangesCancelPressedNotValid {
            get {
                return ResourceManager.GetString("MessageSaveChangesCancelPressedNotValid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die Eingaben sind unvollständig oder ungültig und können nicht gespeichert werden. Möchten Sie den Dialog ohne Speichern schließen?.
        /// </summary>
        internal static string MessageSaveChangesNotValid {
            get {
                return ResourceManager.GetString("MessageSaveChangesNotValid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ungültige Eingaben.
        /// </summary>
        internal static string MessageSaveChangesNotValidTitle {
            get {
                return ResourceManager.GetString("MessageSaveChangesNotValidTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Änderungen speichern.
        /// </summary>
        internal static string MessageSaveChangesTitle {
            get {
                return ResourceManager.GetString("MessageSaveChangesTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Der Vorgang ist eine Gruppe. Soll die {0} für alle untergeordneten Vorgänge {1} werden?.
        /// </summary>
        internal static string ProjectTaskGroupChangeWarnText {
            get {
                return ResourceManager.GetString("ProjectTaskGroupChangeWarnText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Es ist ein Fehler aufgetreten..
        /// </summary>
        internal static string StatusMessageException {
            get {
                return ResourceManager.GetString("StatusMessageException", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Daten werden geladen....
        /// </summary>
        internal static string StatusMessageLoadingData {
            get {
                return ResourceManager.GetString("StatusMessageLoadingData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Oberfläche wird geladen....
        /// </summary>
        internal static string StatusMessageLoadingUI {
            get {
                return ResourceManager.GetString("StatusMessageLoadingUI", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bereit.
        /// </summary>
        internal static string StatusMessageReady {
            get {
                return ResourceManager.GetString("StatusMessageReady", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Daten werden gespeichert....
        /// </summary>
        internal static string StatusMessageSavingData {
            get {
                return ResourceManager.GetString("StatusMessageSavingData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Das Projekt konnte nicht entsperrt werden..
        /// </summary>
        internal static string TextProjectUnlockFailed {
            get {
                return ResourceManager.GetString("TextProjectUnlockFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Projekt entsperren fehlgeschlagen.
        /// </summary>
        internal static string TextProjectUnlockFailedCaption {
            get {
                return ResourceManager.GetString("TextProjectUnlockFailedCaption", resourceCulture);
            }
        }
    }
}

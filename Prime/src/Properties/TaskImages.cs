/*
 * Provides the icons for project tasks as Bitmap properties, each loaded by name from the
 * TaskImages resource set. All getters share one ResourceManager that is created on first use and
 * the optional Culture override. Each getter passes its own key to GetObject and casts the result
 * to Bitmap; the getters keep no reference to the image themselves. The keys combine a task kind
 * (Accompanying, Extern, Intern, Milestone, Summary, or Summary with a kind) with a state suffix
 * (none, Booked, Disabled, BookedDisabled, New). Not every kind has every state.
 */
namespace Prime.Client.Properties {
    
    /// <summary>
    ///   A strongly-typed resource class for the project task icons (TaskImages.resx).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class TaskImages {
        
        /// <summary>
        /// Stays null until ResourceManager is first read. From then on it holds the one manager
        /// that serves every image lookup of this class.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null unless Culture is assigned. It is passed to every GetObject call, and a null
        /// culture makes ResourceManager use the current thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// All members are static, so callers never need an instance. The internal constructor only
        /// lets the resource generator's pattern compile.
        /// </summary>
        internal TaskImages() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built lazily on the first read. Every later read returns the same
                // instance, so resource sets it has loaded are reused.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the root name of the embedded TaskImages resources
                    // in this assembly. Otherwise GetObject throws
                    // MissingManifestResourceException on the first image lookup, not here.
                    resourceMan = new global::System.Resources.ResourceManager("Prime.Client.Properties.TaskImages", typeof(TaskImages).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Because the field is static, setting Culture changes the lookup culture for every image
        /// property of this class at once. It has to be set before an image is read to affect that
        /// read.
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
        /// Every getter works like this one. GetObject returns null for a key that is absent, and
        /// casting null to Bitmap gives null, so a missing image yields null instead of an
        /// exception. An entry of another type under the same key throws InvalidCastException.
        /// </summary>
        internal static System.Drawing.Bitmap ProjectTaskAccompanying16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskAccompanying16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The Booked variant of the Accompanying icon. The key string must match the resource
        /// entry exactly, since GetObject compares names case-sensitively by default.
        /// </summary>
        internal static System.Drawing.Bitmap ProjectTaskAccompanyingBooked16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskAccompanyingBooked16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// BookedDisabled combines both suffixes in this fixed order. A key written as
        /// DisabledBooked would not be found and would return null.
        /// </summary>
        internal static System.Drawing.Bitmap ProjectTaskAccompanyingBookedDisabled16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskAccompanyingBookedDisabled16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskAccompanyingDisabled16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskAccompanyingDisabled16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// New is the last Accompanying state. The Extern, Intern and Milestone groups below repeat
        /// the same set of states.
        /// </summary>
        internal static System.Drawing.Bitmap ProjectTaskAccompanyingNew16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskAccompanyingNew16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The Extern group uses the same five suffixes as Accompanying, so code choosing an icon
        /// can build or switch on kind and state in parallel.
        /// </summary>
        internal static System.Drawing.Bitmap ProjectTaskExtern16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskExtern16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskExternBooked16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskExternBooked16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskExternBookedDisabled16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskExternBookedDisabled16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskExternDisabled16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskExternDisabled16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskExternNew16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskExternNew16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The Intern group follows the same pattern. Only the kind part of each key differs.
        /// </summary>
        internal static System.Drawing.Bitmap ProjectTaskIntern16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskIntern16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskInternBooked16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskInternBooked16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskInternBookedDisabled16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskInternBookedDisabled16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskInternDisabled16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskInternDisabled16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskInternNew16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskInternNew16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// This key spells MileStone with a capital S, unlike the other Milestone keys below.
        /// Because lookups are case-sensitive, it must be kept exactly as written to match its
        /// resource entry.
        /// </summary>
        internal static System.Drawing.Bitmap ProjectTaskMileStoneNew16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskMileStoneNew16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The plain Milestone icon. Its Booked, BookedDisabled and Disabled variants follow, while
        /// the New variant is the differently cased key above.
        /// </summary>
        internal static System.Drawing.Bitmap ProjectTaskMilestone16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskMilestone16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskMilestoneBooked16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskMilestoneBooked16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskMilestoneBookedDisabled16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskMilestoneBookedDisabled16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskMilestoneDisabled16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskMilestoneDisabled16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The Summary group starts here. It has a plain summary icon, a summary combined with
        /// Accompanying, plain Booked and Disabled states, and a summary combined with Extern.
        /// </summary>
        internal static System.Drawing.Bitmap ProjectTaskSummary16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskSummary16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// A summary icon merged with the Accompanying kind. It has Booked, BookedDisabled and
        /// Disabled states of its own, but no New state.
        /// </summary>
        internal static System.Drawing.Bitmap ProjectTaskSummaryAccompanying16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskSummaryAccompanying16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskSummaryAccompanyingBooked16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskSummaryAccompanyingBooked16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskSummaryAccompanyingBookedDisabled16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskSummaryAccompanyingBookedDisabled16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskSummaryAccompanyingDisabled16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskSummaryAccompanyingDisabled16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskSummaryBooked16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskSummaryBooked16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskSummaryBookedDisabled16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskSummaryBookedDisabled16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskSummaryDisabled16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskSummaryDisabled16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Summary with Extern provides the plain, Booked, BookedDisabled and Disabled states. A
        /// new summary of any kind has only ProjectTaskSummaryNew16.
        /// </summary>
        internal static System.Drawing.Bitmap ProjectTaskSummaryExtern16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskSummaryExtern16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskSummaryExternBooked16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskSummaryExternBooked16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskSummaryExternBookedDisabled16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskSummaryExternBookedDisabled16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProjectTaskSummaryExternDisabled16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskSummaryExternDisabled16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The only New icon in the Summary group. It is read through the same shared manager and
        /// Culture as every other property here.
        /// </summary>
        internal static System.Drawing.Bitmap ProjectTaskSummaryNew16 {
            get {
                object obj = ResourceManager.GetObject("ProjectTaskSummaryNew16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

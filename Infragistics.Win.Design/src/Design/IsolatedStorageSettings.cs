/*
 * Stores string key/value settings per user in isolated storage, and uses them to restore a
 * dialog's size, position and window state between sessions. The GetSettings factories build an
 * instance and then call Load. Load reads the file named by the settings key into the lazily
 * created CustomProperties dictionary. DialogIsolatedStorageSettings hooks the form's Load and
 * FormClosing events in its constructor. On Load it applies the saved bounds and state once; on
 * FormClosing it records the current ones and calls Save, which writes each entry back as a
 * key:value line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Design;
using Infragistics.Win.SupportDialogs;

namespace Infragistics.Win.Design
{
    internal class IsolatedStorageSettings : DisposableObject
    {
        /// <summary>
        /// The key doubles as the isolated storage file name that Load and Save open.
        /// </summary>
        private string _settingsKey;
        /// <summary>
        /// Stays null until CustomProperties is first read, and GetValue treats null as every key
        /// missing.
        /// </summary>
        private Dictionary<string, object> _dictionary;

        protected IsolatedStorageSettings(string settingsKey)
        {
            // Because the key is used as a file name, a null or empty key is rejected here.
            if (string.IsNullOrEmpty(settingsKey))
                throw new ArgumentException();

            _settingsKey = settingsKey;
        }

        protected override void OnDispose()
        {
            if (null != _dictionary)
                _dictionary.Clear();
        }

        /// <summary>
        /// The constructor is protected, so this factory is the way in, and the instance it returns
        /// already holds whatever the stored file contained.
        /// </summary>
        public static IsolatedStorageSettings GetSettings(string settingsKey)
        {
            IsolatedStorageSettings settings = new IsolatedStorageSettings(settingsKey);
            settings.Load();
            return settings;
        }

        /// <summary>
        /// Reads without creating the dictionary and returns null both before any value exists and
        /// for an unknown key, so callers supply their own defaults.
        /// </summary>
        protected object GetValue(string key)
        {
            if (null == _dictionary)
                return null;

            if (!_dictionary.ContainsKey(key))
                return null;

            return _dictionary[key];
        }

        protected void Load()
        {
            // The user store for the assembly keeps these files per user and per assembly.
            IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForAssembly();
            // A missing file on first run, or a store that cannot be opened, is swallowed by the
            // handlers below and just leaves the settings empty.
            try
            {
                using (IsolatedStorageFileStream fs =
                    new IsolatedStorageFileStream(
                        _settingsKey, FileMode.Open, isf))
                {
                    using (StreamReader reader = new StreamReader(fs))
                    {
                        while (!reader.EndOfStream)
                        {
                            // The line is split on every colon, so "WindowState:Maximized" becomes
                            // an entry, while a line with no colon or with two colons is dropped;
                            // values are kept as strings.
                            string[] line = reader.ReadLine().Split(new char[] { ':' });
                            if (2 == line.Length)
                            {
                                this.CustomProperties[line[0]] = line[1];
                            }
                        }
                    }
                }
            }
            catch (FileNotFoundException) { }
            catch (IsolatedStorageException) { }
        }

        public void Save()
        {
            IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForAssembly();
            try
            {
                using (IsolatedStorageFileStream fs =
                    new IsolatedStorageFileStream(
                        _settingsKey, FileMode.OpenOrCreate, isf))
                {
                    using (StreamWriter writer = new StreamWriter(fs))
                    {
                        string[] keys = new string[this.CustomProperties.Keys.Count];
                        this.CustomProperties.Keys.CopyTo(keys, 0);
                        foreach (string key in keys)
                        {
                            // Values are written in their string form, which is why the subclass's
                            // typed properties convert to and from text themselves.
                            writer.WriteLine("{0}:{1}", key, this.CustomProperties[key]);
                        }
                    }
                }
            }
            catch (FileNotFoundException) { }
            catch (IsolatedStorageException) { }
        }

        /// <summary>
        /// Creates the dictionary on first use, so this property never returns null.
        /// </summary>
        internal Dictionary<string, object> CustomProperties
        {
            get
            {
                if (null == _dictionary)
                {
                    _dictionary = new Dictionary<string, object>();
                }

                return _dictionary;
            }
        }
    }

    internal class DialogIsolatedStorageSettings : IsolatedStorageSettings
    {
        private const string DIALOGBOUNDS = "DialogBounds";
        private const string WINDOWSTATE = "WindowState";

        private System.Windows.Forms.Form _dialog;

        protected DialogIsolatedStorageSettings(Form dialog, string settingsKey)
            : base(settingsKey)
        {
            if (dialog == null)
                throw new ArgumentException();

            _dialog = dialog;
            // The handlers are attached before GetSettings calls Load, and the form raises its
            // Load event only later, when it is shown.
            _dialog.Load += new EventHandler(_dialog_Load);
            _dialog.FormClosing += new FormClosingEventHandler(_dialog_FormClosing);
        }


        private void _dialog_Load(object sender, EventArgs e)
        {
            // The handler unsubscribes itself, so the saved layout is applied only on the form's
            // first Load.
            _dialog.Load -= new EventHandler(_dialog_Load);
            // With no stored keys (first run or unreadable file), the form keeps its default
            // placement.
            if (null != this.CustomProperties && this.CustomProperties.Keys.Count > 0)
            {
                _dialog.Bounds = this.DialogBounds;
                _dialog.WindowState = this.WindowState;
                // Manual start position keeps the form from overriding the restored bounds with
                // its own default location.
                _dialog.StartPosition = FormStartPosition.Manual;
            }
        }

        protected override void OnDispose()
        {
            // Releases the form reference, and then the base clears the dictionary.
            _dialog = null;
            base.OnDispose();
        }

        public static DialogIsolatedStorageSettings GetSettings(Form dialog, string settingsKey)
        {
            DialogIsolatedStorageSettings settings = new DialogIsolatedStorageSettings(dialog, settingsKey);
            settings.Load();
            return settings;
        }

        private void _dialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When maximized, Bounds reflects that state, so RestoreBounds is stored instead to
            // keep the normal-size rectangle for the next session.
            DialogBounds = _dialog.WindowState == FormWindowState.Normal ? _dialog.Bounds : _dialog.RestoreBounds;
            // A minimized form is recorded as Normal, so it never reopens minimized; Maximized is
            // kept.
            WindowState = _dialog.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : _dialog.WindowState;
            // The handler removes itself after saving, so this instance writes its settings at
            // most once.
            Save();
            _dialog.FormClosing -= new FormClosingEventHandler(_dialog_FormClosing);
        }

        internal System.Drawing.Rectangle DialogBounds
        {
            get
            {
                // The value is stored as RectangleConverter text (x, y, width, height); a missing
                // key gives Rectangle.Empty.
                object value = GetValue(DIALOGBOUNDS);
                if (null == value)
                {
                    return Rectangle.Empty;
                }
                else
                {
                    return (Rectangle)new RectangleConverter().ConvertFromString((string)value);
                }
            }

            set
            {
                CustomProperties[DIALOGBOUNDS] = new RectangleConverter().ConvertToString(value);
            }
        }

        internal System.Windows.Forms.FormWindowState WindowState
        {
            get
            {
                // The value is stored as the enum name, for example "Maximized", and parsed back
                // by name; a missing key defaults to Normal.
                object value = GetValue(WINDOWSTATE);
                if (null == value)
                {
                    return FormWindowState.Normal;
                }
                else
                {
                    return (FormWindowState)Enum.Parse(typeof(FormWindowState), (string)value);
                }
            }

            set
            {
                CustomProperties[WINDOWSTATE] = value.ToString();
            }
        }
    }
}

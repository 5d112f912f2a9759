/*
 * Keeps window layouts sorted and keyed by each window's short class name, and acts as a custom
 * XML-serializable settings value. On write, the entries go out as a serialized list of
 * LayoutSettings; on read, the list is loaded and each entry is added back under its Name. Errors
 * in either direction are logged, not thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Prime.Client.MainSettings {
    [Serializable()]
    public class FormLayoutSettingsCollection : System.Xml.Serialization.IXmlSerializable {
        private readonly SortedList<string, LayoutSettings> sortedList;
        public FormLayoutSettingsCollection() {
            this.sortedList = new SortedList<string, LayoutSettings>();
        }
        /// <summary>
        /// frm must be a WPF Window or the cast throws. A second call for a window of the same
        /// class replaces the earlier entry, and the -1 defaults are passed on unchanged.
        /// </summary>
        public void SetFormLayout(object frm, double left = -1, double top = -1) {
            LayoutSettings settings = new LayoutSettings((System.Windows.Window)frm, this.getName(frm), left, top);
            this.sortedList[settings.Name] = settings;
        }
        public LayoutSettings GetFormLayout(System.Windows.Window frm) {
            LayoutSettings result;
            if (this.sortedList.TryGetValue(this.getName(frm), out result)) {
                return result;
            }

            return null;
        }
        public bool HasFormLayout(System.Windows.Window frm) {
            LayoutSettings result;
            if (this.sortedList.TryGetValue(this.getName(frm), out result)) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Takes the last dot-separated part of the type name: "Prime.Client.Views.MainWindow"
        /// gives "MainWindow", and a nested type "A.Outer+Inner" gives "Outer+Inner". Windows of
        /// the same class therefore share one entry.
        /// </summary>
        public string getName(object frm) {
            string[] data = frm.GetType().ToString().Split('.');
            return data[data.Length - 1];
        }
        public System.Xml.Schema.XmlSchema GetSchema() {
            return null;
        }
        /// <summary>
        /// Consumes the wrapping element before reading the list. An entry whose Name is already
        /// present makes Add throw; the error is logged, and entries added before it are kept.
        /// </summary>
        public void ReadXml(System.Xml.XmlReader reader) {
            try {
                reader.ReadStartElement();
                var serializer = new XmlSerializer(typeof(List<LayoutSettings>));
                List<LayoutSettings> fromStorage = (List<LayoutSettings>)serializer.Deserialize(reader);

                foreach (LayoutSettings settings in fromStorage) {
                    this.sortedList.Add(settings.Name, settings);
                }
                reader.ReadEndElement();
            }
            catch (Exception ex) {
                GlobalsBase.Debug(ex.ToString(), 0);
            }
        }
        /// <summary>
        /// Writes into the element the caller has already opened, in key order, which matches what
        /// ReadXml expects to read.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer) {
            try {
                List<LayoutSettings> listToStorage = new List<LayoutSettings>(this.sortedList.Count);

                for (int i = 0; i < this.sortedList.Count; i++) {
                    listToStorage.Add(this.sortedList.Values[i]);
                }

                XmlSerializer serializer = new XmlSerializer(typeof(List<LayoutSettings>));
                serializer.Serialize(writer, listToStorage);
            }
            catch (Exception ex) {
                GlobalsBase.Debug(ex.ToString(), 0);
            }
        }
    }
}

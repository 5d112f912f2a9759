using System;

using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using Prime.ListObjects;
using Prime.Common;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.Entities {
    /// <summary>
    /// Wraps a TemplateListData row. TemplateItem is the object deserialized from its TemplateXML
    /// and is not written back to the XML until Clone runs.
    /// </summary>
    [Serializable]
    public class Template<T> : EntityBase, INotifyPropertyChanged, IEquatable<Template<T>>, IUpdatable<Template<T>>, IBinarySerializable
        where T : IEquatable<T> , IUpdatable<T>  {

        private readonly TemplateListData data;

        #region Constructors

        public Template() {
            this.data = new TemplateListData();
            MarkAsNew();
        }
		/// <summary>
		/// TemplateXML must hold XML that deserializes to T. A null string makes the StringReader
		/// constructor throw.
		/// </summary>
		public Template(TemplateListData dataObject) {
            this.data = dataObject;

			StringReader stringReader = new StringReader(data.TemplateXML);
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            object obj = serializer.Deserialize(stringReader);
            stringReader.Dispose();
            this.TemplateItem = (T)obj;
		}
        #endregion


        #region Properties

        /// <summary>
        /// True for every state except Unchanged, so new templates and changed ones both count.
        /// </summary>
        public bool IsRed {
            get { return (State != EntityState.Unchanged); }
        }

		/// <summary>
		/// TFS-Id: TFS720
		/// Gibt die Id des Template-Objectes zurück bzw. legt sie fest
		/// </summary>
		public Guid Id {
            get { return data.Id; }
            set {
                if(data.Id != value) {
                    data.Id = value;
                    SetPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// TFS-Id: TFS720
        /// Gibt das interne Data-Objekt TemplateListData zurück.
        /// </summary>
        public TemplateListData InternalData {
            get { return this.data; }
        }


		/// <summary>
		/// TFS-Id: TFS720
		/// Gibt den Namen des Template-Objektes zurück bzw. legt ihn fest
		/// </summary>
		public string Name {
            get { return data.Name; }
            set {
                if(data.Name != value) {
                    data.Name = value;
                    SetPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// TFS-Id: TFS720
        /// Gibt das definierende Template zurück bzw. legt es fest
        /// </summary>
        public T TemplateItem { get; set; }
	
        /// <summary>
        /// TFS-Id: TFS720
        /// Gibt den Template-Typ zurück bzw. legt ihn fest.
        /// </summary>
        public string TemplateType {
            get { return data.TemplateType; }
            set {
                if(data.TemplateType != value) {
                    data.TemplateType = value;
                    SetPropertyChanged("TemplateType");
                }
            }
        }

        /// <summary>
        /// TFS-Id: TFS720
        /// Gibt den Xml-Code des internen Templates zurück bzw. legt ihn fest.
        /// </summary>
        public string TemplateXml {
            get {
                return data.TemplateXML;
            }
            set {
                if(data.TemplateXML != value) {
                    data.TemplateXML = value;
                    SetPropertyChanged("TemplateXML");
                }
            }
        }

        /// <summary>
        /// TFS-Id: TFS720
        /// Liefert true, wenn das Template für einen einzelnen Benutzer vorgehalten wird.
        /// Ansonsten ist das Templat global.
        /// </summary>
        public bool IsPrivate {
            get { return (UserId.HasValue); }
        }

        /// <summary>
        /// TFS-Id: TFS720
        /// Gibt den Image-Name/Key zurück, das den WPF-Imagename
        /// zur Darstellung des Templates angibt.
        /// </summary>
        public string Image {
            // Image keys follow IsPrivate, so they change only with UserId.
            get { return (IsPrivate ? "PrivateTemplate16" : "GlobalTemplate16"); }
        }

        /// <summary>
        /// TFS-Id: TFS720
        /// Gibt die User-Id des Templates zurück bzw. legt sie fest.
        /// Liefert null, wenn das Template nicht benutzervezogen ist.
        /// </summary>
        public int? UserId {
            get { return data.UserId; }
            set {
                // IsPrivate and Image are derived from UserId, so bound views are told about all
                // three.
                if(data.UserId != value) {
                    data.UserId = value;
                    SetPropertyChanged("UserId");
                    SetPropertyChanged("IsPrivate");
                    SetPropertyChanged("Image");
                }
            }
        }

        #endregion


        /// <summary>
        /// IsRed depends on State, and a change of State raises nothing here, so callers refresh it
        /// explicitly.
        /// </summary>
        public void UpdateIsred() {
			RaisePropertyChangedEvent("IsRed");
		}
      
        /// <summary>
        /// True accepts the current values as unchanged. False flags the template as changed.
        /// </summary>
        public void MarkThisAsChanged(bool acceptChanges) {
            if(acceptChanges) {
                AcceptChanges();
            } else {
                MarkAsChanged();
            }
        }

        /// <summary>
        /// Raises nothing when no handler is attached.
        /// </summary>
        public override void RaisePropertyChangedEvent(string propertyName) {
            if(PropertyChanged != null) {
			    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
		}


		

		#region Cloning

		/// <summary>
		/// TFS-Id: TFS735
		/// Returniert einen tiefen clone dieser Template-Instanz.
		/// </summary>
		/// <returns>neues Template-Objekt</returns>

		public Template<T> Clone() {

			// Serializing first pushes edits made to TemplateItem into TemplateXml. The clone then
			// gets the current item rather than the last loaded XML, and this instance's
			// TemplateXml is overwritten.
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			StringWriter writer = new StringWriter();
			serializer.Serialize(writer, this.TemplateItem);
			this.TemplateXml = writer.ToString();

			// The parameterless constructor marks the clone New. The initializer then runs the
			// setters, which may raise change events on the clone.
			Template<T> clone = new Template<T>() {
				TemplateXml = this.TemplateXml,
				Id = this.Id,
				TemplateType = this.TemplateType,
				Name = this.Name,
				UserId = this.UserId
			};

			// Deserializing again gives the clone its own object graph, so its TemplateItem shares
			// nothing with this one.
			StringReader stringReader = new StringReader(data.TemplateXML);
            XmlSerializer descserializer = new XmlSerializer(typeof(T));
            object obj = descserializer.Deserialize(stringReader);
			stringReader.Dispose();
			clone.TemplateItem = (T)obj;
			
			// Set last, so the clone reports the source's state instead of New.
			clone.State = this.State;
			return clone;
		}

		#endregion


        public event PropertyChangedEventHandler PropertyChanged;

        public void MarkAsNew() {
            State = EntityState.New;
        }

        /// <summary>
        /// TemplateItem is rebuilt from the XML copied in with the data, so the XML in
        /// template.InternalData decides the final item. AcceptChanges then marks the result
        /// Unchanged.
        /// </summary>
        public void Update(Template<T> template) {
            this.TemplateItem.Update(template.TemplateItem);
            InternalData.Update(template.InternalData);

			StringReader stringReader = new StringReader(data.TemplateXML);
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            object obj = serializer.Deserialize(stringReader);
            stringReader.Dispose();
            this.TemplateItem = (T)obj;
            AcceptChanges();
        }

        /// <summary>
        /// Reads the wrapped row and rebuilds TemplateItem from its XML.
        /// </summary>
        public void Deserialize(BinaryReader b) {
            data.Deserialize(b);
            StringReader stringReader = new StringReader(data.TemplateXML);
            this.TemplateItem = (T)new XmlSerializer(typeof(T)).Deserialize(stringReader);
            stringReader.Dispose();
        }

        public void Serialize(BinaryWriter writer) {
            data.Serialize(writer);
        }

        public bool Equals(Template<T> other) {
            return this.TemplateItem.Equals(other.data);
        }
    }
}

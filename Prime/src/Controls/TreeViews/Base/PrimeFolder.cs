/*
 * Presents a data item as a folder node in a tree. BaseData supplies the id, active flag and
 * visibility, and by default also the image and text. BaseDataType is a type template that
 * supplies the key prefix, the selection type and the commands. Subclasses override the virtual
 * members to fix their text, image or key.
 */
using System;
using System.Collections.Generic;
using Prime.CacheInterfaces;
using Prime.DataObjects;
using Prime.Common;

namespace Prime.Client.Controls.TreeViews.Base
{
    public class PrimeFolder : IPrimeData
    {
        public IPrimeData BaseData { get; set; }
        public IPrimeData BaseDataType { get; set; }

        public PrimeFolder(IPrimeData baseData, IPrimeData baseDataType)
        {
            BaseData = baseData;
            BaseDataType = baseDataType;
        }

        public virtual IPrimeData GetBaseData()
        {
            return BaseData;
        }

        public virtual string Image => BaseData.Image;

        public virtual string Text => BaseData.Text;

        /// <summary>
        /// The text before the first underscore in the type's key, plus "List_" and the item id.
        /// For example, type key "Employee_0" and id 5 give "EmployeeList_5". A null id gives a key
        /// ending in "List_".
        /// </summary>
        public virtual string Key => BaseDataType.Key.Split('_')[0] + "List_" + MyId?.ToString();

        public object MyId => BaseData.MyId;

        public virtual bool ItemActive => BaseData.ItemActive;

        public virtual bool IsBold { get; set; }

        public virtual PrimeSelectionType SelectionType => BaseDataType.SelectionType;

        public virtual string SortKey => "Text";

        public virtual Dictionary<string, string> GetCommands()
        {
            return BaseDataType.GetCommands();
        }

        public object Clone()
        {
            // Clones both wrapped objects through their own Clone and casts the results back to
            // IPrimeData before wrapping them in a new PrimeFolder.
            return new PrimeFolder((IPrimeData)BaseData.Clone(), (IPrimeData)BaseDataType.Clone());
        }

        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive) 
        {
            return BaseData.IsVisible(userSettings, manager, parentActive, ignoreActive);
        }

        /// <summary>
        /// Accepts any node as a child.
        /// </summary>
        public virtual bool NodeCanBeMyChild(TreeViewItemBase treeViewItemBase)
        {
            return true;
        }
    }
}

/*
 * Wraps a list of template items, with element-wise equality and an in-place update that matches
 * items by TemplateId and BaseTemplateItemId.
 */
using Prime.DataObjects;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Prime.ListObjects
{
    public class TemplateItemListData : IEquatable<TemplateItemListData>, IUpdatable<TemplateItemListData>
    {
        public List<TemplateItemData> Data { get; set; }

        public TemplateItemListData()
            : base()
        {
            this.Data = new List<TemplateItemData>();
        }

        public bool Equals(TemplateItemListData other)
        {
            // Example: lists [A, B] and [B, A] are not equal, because items are compared by
            // position; a null other gives false.
            if (other == null || this.Data.Count != other.Data.Count)
                return false;
            for (int i = 0; i < this.Data.Count; i++)
            { 
                // Each element is compared with the element at the same position in other.
                if(!this.Data[i].Equals(other.Data[i]))
                    return false;
            }
            return true;
        }

        public void Update(TemplateItemListData item)
        {
            // Never adds or removes items: each existing item is updated once for every item in
            // the given list with the same TemplateId and BaseTemplateItemId, and items without a
            // match stay as they are.
            foreach (TemplateItemData itemData in this.Data)
            {
                foreach (TemplateItemData otherItemData in item.Data)
                {
                    if (otherItemData.TemplateId == itemData.TemplateId && otherItemData.BaseTemplateItemId == itemData.BaseTemplateItemId)
                        itemData.Update(otherItemData);
                }     
            }
        }
    }
}

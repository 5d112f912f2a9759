/*
 * Adds a sorted column list to the column template data. The list is kept out of runtime
 * serialization and out of XML and is exposed as an array instead. Reading ColumnsArray copies the
 * list into a new array, and writing it builds a new SortedTreeColumnList from the array, so XML
 * round trips go through the array. Equals and Update call the base class only and neither compare
 * nor copy the columns.
 */
using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Prime.ListObjects
{
    /// <summary>
    /// Verpackt die Customizing-daten zur Kommunikation
    /// </summary>
    [Serializable]
    public class ProjectTaskColumnTemplateListData : ProjectTaskColumnTemplateData, IUpdatable<ProjectTaskColumnTemplateListData>, ICloneable, IEquatable<ProjectTaskColumnTemplateListData>
    {
       /// <summary>
       /// Marked NonSerialized, so formats that honour this attribute do not carry the column list.
       /// </summary>
       [NonSerialized]
       SortedTreeColumnList columns;

       public ProjectTaskColumnTemplateListData(ProjectTaskColumnTemplateData data)
        {
            columns = new SortedTreeColumnList();
            // Copies the base fields of data through the base Update; the column list starts
            // empty.
            base.Update(data);
        }
       public ProjectTaskColumnTemplateListData()
           : base()
        {
            columns = new SortedTreeColumnList();
        }

        [XmlIgnore]
        public SortedTreeColumnList Columns
        {
            get { return columns; }
            set { columns = value; }
        }

        public ProjectTaskColumnTemplateDetailsData[] ColumnsArray
        {
            get 
            {
                // Example: a list of 3 columns gives a new 3-element array; replacing entries in
                // that array does not change the list.
                ProjectTaskColumnTemplateDetailsData[] array = new ProjectTaskColumnTemplateDetailsData[columns.Count];

                int pos = 0;
                for (int i = 0; i < Columns.Count; i++)
                {
                    array[pos] = Columns[i];
                    pos++;
                }

                return array; 
            }
            set 
            {
                List<ProjectTaskColumnTemplateDetailsData> list = new List<ProjectTaskColumnTemplateDetailsData>();

                for(int i=0;i< value.Length;i++)
                {
                    list.Add(value[i]);
                }

                // Replaces the previous column list rather than merging into it; value must not be
                // null, since its Length is read.
                columns = new SortedTreeColumnList(list);


            }
        }


       public bool Equals(ProjectTaskColumnTemplateListData other)
       {
           return base.Equals(other);
       }

       public void Update(ProjectTaskColumnTemplateListData item)
       {
           base.Update(item);
       }

    }
}

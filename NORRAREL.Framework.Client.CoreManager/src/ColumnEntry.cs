/*
 * Describes the columns of the grid popup and holds them in a collection that the grid list reads
 * when it is built. A designer editor is provided for the collection. Each entry gives a caption,
 * the bound field, a width and a display order.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// Grid列属性
    /// </summary>
    [Serializable]
    public class ColumnEntry
    {
        /// <summary>
        /// 
        /// </summary>
        public ColumnEntry()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="captionName"></param>
        /// <param name="fieldName"></param>
        /// <param name="columnWidth"></param>
        /// <param name="visibleIndex"></param>
        public ColumnEntry(string captionName, string fieldName, int columnWidth, int visibleIndex)
        {
            // The values are stored as given. The grid list uses FieldName both as the bound field
            // and in the column name, "col" followed by the field name.
            this.CaptionName = captionName;
            this.FieldName = fieldName;
            // A width of 0 keeps the grid's default column width; any other value is applied as it
            // is.
            this.ColumnWidth = columnWidth;
            // Sets the column's position among the visible columns of the grid.
            this.VisibleIndex = visibleIndex;
        }

        /// <summary>
        /// 
        /// </summary>
        public int ColumnWidth { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public int VisibleIndex { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public string CaptionName { get; set; }
    }

    /// <summary>
    /// 列配置集合
    /// </summary>
    [Serializable]
    public class ColumnEntryCollection : CollectionBase
    {
        public ColumnEntry this[int index]
        {
            // An element that is not a ColumnEntry reads back as null.
            get { return InnerList[index] as ColumnEntry; }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="col"></param>
        public void AddRange(ICollection col)
        {
            // Any ICollection is accepted without checking its element types, and the grid
            // constructor casts every element to ColumnEntry.
            InnerList.AddRange(col);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="entry"></param>
        public void Add(ColumnEntry entry)
        {
            InnerList.Add(entry);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public object[] ToObjectArray()
        {
            // Returns a new array, so editing it leaves the collection unchanged.
            return InnerList.ToArray();
        }

        /// <summary>
        /// The editor the designer uses for the text box's Columns property.
        /// </summary>
        public class ColumnEntryCollectionEditor : CollectionEditor
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="T:System.ComponentModel.Design.CollectionEditor"/> class using the specified collection type.
            /// </summary>
            /// <param name="type">以确定编辑器可以编辑的集合类型的一个<see cref="T:System.Type"/>。</param>
            public ColumnEntryCollectionEditor(Type type)
                : base(type)
            {
            }

            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            protected override bool CanSelectMultipleInstances()
            {
                // The designer adds one column entry at a time.
                return false;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            protected override Type CreateCollectionItemType()
            {
                // New items are created as ColumnEntry with a width of 0, which the grid treats as
                // its default width.
                return typeof(ColumnEntry);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="instance"></param>
            protected override void DestroyInstance(object instance)
            {
                base.DestroyInstance(instance);
            }
        }
    }
}

/*
 * A drop-down property editor that lists concrete subtypes of T and replaces the edited value with
 * a new instance of the type the user clicks. The list comes from scanning every loaded assembly
 * once per editor instance for non-abstract types assignable to T that have a public parameterless
 * constructor. EditValue builds an owner-drawn list through CreateListBox and GetListItems, then
 * shows it through the editor service. OnListClick uses that same stored service to close the
 * drop-down. Each row, and the property grid's value swatch, shows a bitmap resource named after
 * the type, plus a description from resources that falls back to the type name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

namespace Infragistics.Win.Design.LiveTileView
{
    /// <summary>
    /// A <see cref="UITypeEditor"/> that can be used at design-time to allow the user to choose from a list of values of a specific type.
    /// </summary>
    [ComVisible(false)]
    public abstract class LiveTileFrameContentTypeUITypeEditorBase<T> : UITypeEditor
    {
        #region Member Variables

        /// <summary>
        /// Filled on first use of FrameContentTypes and kept for the life of the editor, so
        /// assemblies loaded later are not picked up.
        /// </summary>
        private TypeListBoxEntry[] frameContentTypes = null;
        /// <summary>
        /// Stored so OnListClick, which gets only the list box as sender, can close the drop-down.
        /// </summary>
        private IWindowsFormsEditorService edSvc = null;
        /// <summary>
        /// Read by IsTypeSupported. It is updated only when EditValue can reach a designer host
        /// with a sited root component, so otherwise it keeps its earlier value, which starts as
        /// false.
        /// </summary>
        private bool designMode = false;

        #endregion //Member Variables

        #region Base Overrides

        /// <summary>
        /// Displays the drop down for the editor form.
        /// </summary>
        /// <param name="context">The context of the editing control.</param>
        /// <param name="provider">The service provider through which to access the editor as a windows form.</param>
        /// <param name="value">The current value.</param>
        /// <returns>A new value.</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // If the context, its instance or the provider is null, the value is returned
            // unchanged.
            if (context != null && context.Instance != null && provider != null)
            {
                IDesignerHost iDesignerHost = (IDesignerHost)provider.GetService(typeof(IDesignerHost));
                if (iDesignerHost != null && iDesignerHost.RootComponent != null && iDesignerHost.RootComponent.Site != null)
                    designMode = iDesignerHost.RootComponent.Site.DesignMode;

                this.edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                if (edSvc != null)
                {
                    TypeListBoxEntry currentEntry = null;

                    // currentEntry receives the entry whose type equals the current value's
                    // runtime type, or null.
                    DropDownListBox listBox = this.CreateListBox(value, out currentEntry);

                    // DropDownControl returns only after the drop-down closes, either from
                    // OnListClick or when the user dismisses it.
                    edSvc.DropDownControl(listBox);

                    // The value is replaced only when an item is selected and the list reports a
                    // click. Otherwise the original value is returned as is.
                    if (listBox.SelectedItem != null)
                    {
                        if (listBox.WasItemClicked)
                        {
                            TypeListBoxEntry entry = listBox.SelectedItem as TypeListBoxEntry;

                            if (entry != null)
                            {
                                // Every listed type was required to have a public parameterless
                                // constructor. A new instance is made even when the clicked type
                                // matches the current value's type, so the existing object and its
                                // settings are replaced.
                                ConstructorInfo ctor = entry.Type.GetConstructor(Type.EmptyTypes);


                                if ((ConstructorInfo)null != ctor)
                                {
                                    // This cast holds because GetFrameContentTypes lists only
                                    // types assignable to T.
                                    T t = (T)ctor.Invoke(null as object[]);
                                    value = t;
                                }
                            }
                        }
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Gets the UI style.
        /// </summary>
        /// <param name="context">The context of the editing control.</param>
        /// <returns>Returns <grver>UITypeEditorEditStyle.DropDown</grver> since this editor is displaying a drop down</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Gets a value indicating whether this editor supports painting a representation of an object's value.
        /// </summary>
        /// <param name="context">The context of the editing control.</param>
        /// <returns>Returns True if the context is not null; otherwise, False</returns>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            // Painting is enabled whenever a context exists. PaintValue still draws nothing for
            // values it can't match to a bitmap.
            return (context != null);
        }

        /// <summary>
        /// Paints the editor indicator using the specified PaintValueEventArgs.
        /// </summary>
        /// <param name="e">A <see cref="PaintValueEventArgs"/> which indicates what to paint and where to paint it.</param>
        public override void PaintValue(PaintValueEventArgs e)
        {
            if (e.Value == null)
                return;

            // The value may be a list entry or a content object. A content object is matched by
            // its exact runtime type, so a subtype that isn't in the list paints nothing.
            TypeListBoxEntry entry = e.Value as TypeListBoxEntry;

            if (entry == null)
            {
                Type t = e.Value.GetType();
                foreach (TypeListBoxEntry entry2 in this.FrameContentTypes)
                {
                    if (t == entry2.Type)
                    {
                        entry = entry2;
                        break;
                    }
                }

                if (entry == null)
                    return;
            }

            PaintIndicator(entry, e.Bounds, e.Graphics);
        }

        #endregion //Base Overrides

        #region Private Methods

        /// <summary>
        /// The list is set to OwnerDrawFixed, so OnDrawItem draws every row. InitializeListBox runs
        /// last so an override can change settings such as the default 18-pixel row height.
        /// </summary>
        private DropDownListBox CreateListBox(object value, out TypeListBoxEntry currentEntry)
        {
            currentEntry = null;
            DropDownListBox listBox = null;

            // get a list of data types
            object[] items = GetListItems(value, ref currentEntry);

            listBox = new DropDownListBox(items, currentEntry, false);
            listBox.Click += new EventHandler(this.OnListClick);
            listBox.DrawItem += new DrawItemEventHandler(this.OnDrawItem);
            listBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.InitializeListBox(listBox);

            return listBox;
        }

        /// <summary>
        /// Filters types as follows. T itself is excluded. The type must be assignable to T, have a
        /// public parameterless constructor, and not be abstract, which also rules out interfaces.
        /// A type named Foo gets the resource name "FrameContentType_Foo". The order follows
        /// assembly load order, then type order within each assembly.
        /// </summary>
        private TypeListBoxEntry[] GetFrameContentTypes()
        {
            List<TypeListBoxEntry> typeEntryList = new List<TypeListBoxEntry>();
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();

            foreach (Assembly assembly in assemblies)
            {
                Type[] types = DesignerUtilities.SafeGetAssemblyTypes(assembly);
                foreach (Type type in types)
                {
                    if (typeof(T) != type
                            && typeof(T).IsAssignableFrom(type)
                            && null != type.GetConstructor(Type.EmptyTypes)
                            && !type.IsAbstract)
                    {
                        TypeListBoxEntry entry = new TypeListBoxEntry(type, string.Format("FrameContentType_{0}", type.Name));
                        typeEntryList.Add(entry);
                    }
                }
            }

            return typeEntryList.ToArray();
        }

        /// <summary>
        /// When value is null, type stays null and no entry matches, so currentEntry keeps whatever
        /// the caller passed in (null from CreateListBox). Entries rejected by IsTypeSupported are
        /// left out of the list.
        /// </summary>
        private object[] GetListItems(object value, ref TypeListBoxEntry currentEntry)
        {
            Type type = null;
            if (value != null)
                type = value.GetType();

            // get a list of allowable indicators
            ArrayList items = new ArrayList(this.FrameContentTypes.Length);
            foreach (TypeListBoxEntry item in this.FrameContentTypes)
            {
                if (IsTypeSupported(item.Type))
                {
                    items.Add(item);
                    if (item.Type == type)
                        currentEntry = item;
                }
            }

            // ToArray(typeof(object)) builds an array whose element type is object, which is why
            // the cast to object[] is valid.
            return (object[])items.ToArray(typeof(object));
        }

        #endregion //Private Methods

        #region Virtual Methods

        /// <summary>
        /// Initializes the listbox.
        /// </summary>
        /// <param name="listbox">The dropdown listbox</param>
        protected virtual void InitializeListBox(ListBox listbox)
        {
            listbox.ItemHeight = 18;
        }

        /// <summary>
        /// Determines whether the specified type is supported.
        /// </summary>
        /// <param name="type">The type to test.</param>
        /// <returns>true if supported, otherwise false.</returns>
        protected virtual bool IsTypeSupported(Type type)
        {
            // This method is called for each value so we don't
            // want to perform any significant allocations.

            if (this.designMode)
            {
                // Only in design mode, these four unsigned or signed integer types are refused.
                // Outside design mode every type is accepted.
                if (type == typeof(ushort) ||
                    type == typeof(uint) ||
                    type == typeof(ulong) ||
                    type == typeof(sbyte))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Called when the Control.ListBox control should be drawn.
        /// </summary>
        /// <param name="sender">The origin of the event.</param>
        /// <param name="e">An <see cref="DrawItemEventArgs"/> that contains the event data.</param>
        protected virtual void OnDrawItem(object sender, DrawItemEventArgs e)
        {
            ListBox lb = sender as ListBox;

            if (lb == null)
                return;

            e.DrawBackground();

            // Each item is a TypeListBoxEntry, because GetListItems adds nothing else.
            TypeListBoxEntry entry = (TypeListBoxEntry)lb.Items[e.Index];

            // With the default 18-pixel rows, the indicator is 20 by 16. After the one-pixel
            // offset it sits at (1,1) from the row's corner.
            Size indicatorSize = new Size(20, e.Bounds.Height - 2);

            Rectangle indicatorRect = new Rectangle(e.Bounds.Location, indicatorSize);

            // shift it a little so it looks nice
            indicatorRect.Offset(1, 1);

            PaintIndicator(entry, indicatorRect, e.Graphics);

            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                format.LineAlignment = StringAlignment.Center;
                format.Alignment = StringAlignment.Near;

                string description = entry.ToString();
                using (Brush foreground = new SolidBrush(e.ForeColor))
                {
                    // The text starts one pixel right of the indicator. For a row at x=0, the
                    // indicator ends at 21, so the text spans from 22 to the row's right edge.
                    Rectangle descriptionRect = new Rectangle(
                        indicatorRect.Right + 1,
                        e.Bounds.Top,
                        e.Bounds.Width - (indicatorRect.Right + 1),
                        e.Bounds.Height);

                    e.Graphics.DrawString(description, e.Font, foreground, descriptionRect, format);

                    foreground.Dispose();
                }

                format.Dispose();
            }

            if ((e.State & DrawItemState.Focus) != 0)
                e.DrawFocusRectangle();
        }

        #endregion //Virtual Methods

        #region Private Methods

        /// <summary>
        /// Closing the drop-down lets EditValue continue past DropDownControl and read the
        /// selection.
        /// </summary>
        private void OnListClick(object sender, EventArgs e)
        {
            if (this.edSvc != null)
                this.edSvc.CloseDropDown();
        }

        /// <summary>
        /// The gradient path is the rectangle enlarged by 10 pixels on each side horizontally and 7
        /// vertically, and only the original rectangle is filled. A 20-by-16 cell becomes a
        /// 40-by-30 path, so the darkest edge color falls outside the visible area. Magenta pixels
        /// in the bitmap become transparent and black pixels take the system text color.
        /// </summary>
        private static void PaintIndicator(TypeListBoxEntry entry, Rectangle rect, Graphics g)
        {
            Image img = entry.Image;

            if (img == null)
                return;

            GraphicsPath path = new GraphicsPath();
            Rectangle rect1 = rect;

            rect1.Inflate(10, 7);

            path.AddRectangle(rect1);

            PathGradientBrush gb = new PathGradientBrush(path);

            gb.CenterColor = SystemColors.ControlLight;
            gb.SurroundColors = new Color[] { SystemColors.ControlDark };
            gb.CenterPoint = new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);

            g.FillRectangle(gb, rect);

            gb.Dispose();
            path.Dispose();

            ColorMap[] mappings = new ColorMap[2];

            mappings[0] = new ColorMap();
            mappings[0].NewColor = Color.Transparent;
            mappings[0].OldColor = Color.Magenta;

            mappings[1] = new ColorMap();
            mappings[1].NewColor = SystemColors.ControlText;
            mappings[1].OldColor = Color.Black;

            ImageAttributes attrs = new ImageAttributes();
            attrs.SetRemapTable(mappings);

            // center the image in the rectangle
            Rectangle dstRect = new Rectangle(rect.Location, img.Size);

            if (rect.Width != dstRect.Width)
                dstRect.X += (rect.Width - dstRect.Width) / 2;
            if (rect.Height != dstRect.Height)
                dstRect.Y += (rect.Height - dstRect.Height) / 2;

            g.DrawImage(img, dstRect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, attrs);
        }

        #endregion //Private Methods

        #region Properties

        /// <summary>
        /// Lazy: the assembly scan runs on the first read only.
        /// </summary>
        private TypeListBoxEntry[] FrameContentTypes
        {
            get
            {
                if (this.frameContentTypes == null)
                    this.frameContentTypes = this.GetFrameContentTypes();

                return this.frameContentTypes;
            }
        }



        #endregion //Properties

        #region TypeListBoxEntry

        /// <summary>
        /// Pairs a type with the resource name of its description. The image and description are
        /// each loaded on first request and then cached.
        /// </summary>
        private class TypeListBoxEntry
        {
            private Type type = null;
            private string description;
            private string descriptionResourceName = null;
            private Image image = null;

            internal TypeListBoxEntry(Type type, string descriptionResourceName)
            {
                this.type = type;
                this.descriptionResourceName = descriptionResourceName;
            }

            internal Type Type
            {
                get { return this.type; }
            }

            internal Image Image
            {
                get
                {
                    if (this.image == null && this.type != null)
                    {
                        // This overload scopes the resource name by the namespace of
                        // TypeListBoxEntry. If no such bitmap exists, the image stays null and the
                        // lookup is repeated on every access.
                        Stream s = typeof(TypeListBoxEntry).Module.Assembly.GetManifestResourceStream(
                            typeof(TypeListBoxEntry), this.type.Name + ".bmp");

                        if (s != null)
                            this.image = Image.FromStream(s);
                    }

                    return this.image;
                }
            }

            public override string ToString()
            {
                // Exceptions from the resource lookup are swallowed. A null or empty result falls
                // back to the type name, and the result is cached from then on.
                if (this.description == null)
                {
                    try
                    {
                        this.description = Shared.SR.GetString(this.descriptionResourceName);
                    }
                    catch
                    { }

                    if (this.description == null || this.description.Length == 0)
                    {
                        if (this.type != null)
                            this.description = this.type.Name;
                        else
                            this.description = "(null)";
                    }
                }

                return this.description;
            }
        }



        #endregion //TypeListBoxEntry
    }
}

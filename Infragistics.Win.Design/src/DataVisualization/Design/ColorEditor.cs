using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Infragistics.Win.DataVisualization.Design
{
    /// <summary>
    /// <see cref="Color"/> editor.
    /// </summary>
    public class ColorEditor : UITypeEditor
    {
        /// <summary>
        /// Called to get the editing style of the Value property.
        /// </summary>
        /// <param name="context">An System.ComponentModel.ITypeDescriptorContext that can be used to gain additional context information.</param>
        /// <returns>A System.Drawing.Design.UITypeEditorEditStyle value that indicates the style of editor used by EditValue.If the System.Drawing.Design.UITypeEditor does not support this method, then System.Drawing.Design.UITypeEditor.GetEditStyle will return System.Drawing.Design.UITypeEditorEditStyle.None.</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {            
            // The colour picker is shown in a dropdown under the property grid row.
            return UITypeEditorEditStyle.DropDown;            
        }

        /// <summary>
        /// Paints a representation of the value of a System.Drawing.Design.PaintValueEventArgs.Value
        /// to the specified drawing surface inside the specified rectangle.
        /// </summary>
        /// <param name="e">A System.Drawing.Design.PaintValueEventArgs that indicates
        /// what to paint and where to paint it.</param>
        public override void PaintValue(PaintValueEventArgs e)
        {
            Color swatchColor = Color.Empty;
            // Both System.Drawing.Color and the portable Media colour are painted; any other value
            // type falls through to the base painting.
            if ( e.Value is Color )
                swatchColor = (Color)e.Value;
            else
            {
                Infragistics.Portable.Graphics.Media.Color color2 = e.Value as Infragistics.Portable.Graphics.Media.Color;
                if ( null != color2 )
                    swatchColor = color2.ToColor();
            }

            // An empty colour gets the base painting instead of a fill.
            if ( swatchColor.IsEmpty )
                base.PaintValue( e );
            else
            {
                // Fill the rectangle with the SolidColorBrush
                using ( System.Drawing.Brush brush = new SolidBrush( swatchColor ) )
                    e.Graphics.FillRectangle( brush, e.Bounds );
            }
        }

        /// <summary>
        /// Indicates whether the specified context supports painting a representation of a System.Drawing.Color
        /// object's value.
        /// </summary>
        /// <param name="context"></param>
        /// <returns>true if System.Drawing.Design.UITypeEditor.PaintValue(System.Drawing.Design.PaintValueEventArgs)
        /// is implemented; otherwise, false.</returns>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Edits the specified object's value using the editor style indicated by
        /// System.Drawing.Design.UITypeEditor.GetEditStyle(System.ComponentModel.ITypeDescriptorContext).
        /// </summary>
        /// <param name="context">An System.ComponentModel.ITypeDescriptorContext that can be used to
        /// gain additional context information.</param>
        /// <param name="provider">An System.IServiceProvider that this editor can use to obtain
        /// services.</param>
        /// <param name="value">The object to edit.</param>
        /// <returns>The new value of the object.If the value of the object has not changed, this should
        /// return the same object it was passed.</returns>
        public override object EditValue(ITypeDescriptorContext context,
            IServiceProvider provider,
            object value)
        {            
            // Assumes the editor service is present; without a host providing it, DropDownControl
            // below would throw.
            IWindowsFormsEditorService edSvc = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

            // The original type decides which colour type is returned, so a property keeps the
            // type it was given.
            Type valueType = value != null ? value.GetType() : null;

            Color initialValue = Color.Empty;
            if ( value is Infragistics.Portable.Graphics.Media.Color )
                initialValue = ToColor( (Infragistics.Portable.Graphics.Media.Color)value );
            else if ( value is Color )
                initialValue = (Color)value;

            // Get (or create) the ColorSelector dropdown control.
            if (colorSelector == null)
                colorSelector = new ColorSelector();
            colorSelector.Initialize(initialValue, edSvc);

            // DropDownControl blocks until the dropdown closes.
            edSvc.DropDownControl(colorSelector);
            object returnValue = value;

            // Only OK changes the value; cancel or a closed dropdown returns the original object
            // unchanged.
            switch (colorSelector.DialogResult)
            {
                case DialogResult.OK:
                    // A null value has no type, so an edit on a null property returns a Media
                    // colour.
                    returnValue = valueType == typeof(Color)
                        ? (object)colorSelector.Color
                        : ToColor(colorSelector.Color);
                    break;
            }
            return returnValue;    
        }

        private static Color ToColor( Infragistics.Portable.Graphics.Media.Color color )
        {
            // A null Media colour maps to Color.Empty, which PaintValue treats as nothing to
            // paint.
            return null == color ? Color.Empty : Color.FromArgb( color.A, color.R, color.G, color.B );
        }

        private static Infragistics.Portable.Graphics.Media.Color ToColor( Color color )
        {
            // A new Media colour is built on each call, so the returned value never shares an
            // instance with the selector.
            Infragistics.Portable.Graphics.Media.Color result = new Infragistics.Portable.Graphics.Media.Color();
            result.A = color.A;
            result.R = color.R;
            result.G = color.G;
            result.B = color.B;
            return result;
        }

        private ColorSelector colorSelector;
    }
}

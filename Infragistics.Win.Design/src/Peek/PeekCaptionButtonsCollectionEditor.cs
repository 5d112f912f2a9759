using System;
using System.Linq;
using System.Security.Permissions;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.Peek
{
    /// <summary>
    /// Internal type editor for editing Header buttons.
    /// </summary>
    [PermissionSetAttribute(SecurityAction.InheritanceDemand, Name = "FullTrust"), PermissionSetAttribute(SecurityAction.LinkDemand, Name = "FullTrust")]
    public class PeekCaptionButtonsCollectionEditor : EditorButtonsCollectionEditor
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type"></param>
        public PeekCaptionButtonsCollectionEditor(Type type) : base(type) { }

        /// <summary>
        /// Creates array of <see cref="Type"/>s for each item that can be created by the editor.
        /// </summary>
        /// <returns>Array of <see cref="Type"/>s for each item that can be created.</returns>
        protected override Type[] CreateNewItemTypes()
        {
            // The caption button type is put at index 0 so it is the editor's default new item;
            // the base types follow in their order.
            var items = base.CreateNewItemTypes().ToList();            
            items.Insert(0, typeof(PeekCaptionEditorButton));
            return items.ToArray();
        }

        /// <summary>
        /// Edits the specified object's value using the editor style indicated by the <see cref="M:System.Drawing.Design.UITypeEditor.GetEditStyle"></see> method.
        /// </summary>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"></see> that can be used to gain additional context information.</param>
        /// <param name="provider">An <see cref="T:System.IServiceProvider"></see> that this editor can use to obtain services.</param>
        /// <param name="value">The object to edit.</param>
        /// <returns>
        /// The new value of the object. If the value of the object has not changed, this should return the same object it was passed.
        /// </returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The edited collection is copied into a new instance so a new value is returned and
            // the property setter fires. The cast assumes the base editor returns a
            // PeekCaptionButtonsCollection.
            PeekCaptionButtonsCollection result = new PeekCaptionButtonsCollection();
            result.InitializeFrom((PeekCaptionButtonsCollection)base.EditValue(context, provider, value));
            return result;
        }
    }
}

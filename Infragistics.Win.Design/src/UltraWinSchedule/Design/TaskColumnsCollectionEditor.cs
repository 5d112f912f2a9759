/*
 * Edits a TaskColumnsCollection with the keyed sub-object collection editor while design-time
 * change notifications on the collection's owning calendar info are switched off for the whole
 * edit.
 */
using System;
using System.Security.Permissions;
using Infragistics.Shared;
using System.ComponentModel.Design;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule.Design
{
    [PermissionSetAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust"),
    PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
    class TaskColumnsCollectionEditor : KeyedSubObjectsCollectionEditor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskColumnsCollectionEditor"/> class.
        /// </summary>
        /// <param name="type">Type.</param>
        public TaskColumnsCollectionEditor(Type type)
            : base(type)
        {
        }

        /// <summary>
        /// Edits the value.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="provider">Service provider.</param>
        /// <param name="value">Value.</param>
        /// <returns></returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            TaskColumnsCollection collection = value as TaskColumnsCollection;
            IUltraComponent component = collection != null ? collection.UltraCalendarInfo : null;
            // The initial true is never applied: restoring happens only when an owner was found
            // and its setting was read.
            bool originalCalendarInfoDesignerChangeNotificationsEnabled = true;

            if (component != null)
            {
                originalCalendarInfoDesignerChangeNotificationsEnabled = component.DesignerChangeNotificationsEnabled;
                // A null value, or a collection with no owner, is edited with no suppression at
                // all.
                component.DesignerChangeNotificationsEnabled = false;
            }

            // The finally block restores the saved setting even when the edit throws, and restores
            // the earlier value rather than true, so an outer suppression stays in effect.
            try
            {
                return base.EditValue(context, provider, value);
            }
            finally
            {
                if (component != null)
                {
                    component.DesignerChangeNotificationsEnabled = originalCalendarInfoDesignerChangeNotificationsEnabled;
                }
            }
        }
    }
}

/*
 * Defines a control contract for editing templates of T: it loads a template item into the
 * control, writes its state back and raises TemplateDetailsChanged with an applyDetails flag.
 */
using System;
using Prime.DataObjects;
using Prime.Entities;

namespace Prime.ClientInterfaces
{
    public delegate void TemplateDetailsChangedDelegate(object sender, bool applyDetails);
    public interface ITemplateEditorControl<T> where T : IEquatable<T>, IUpdatable<T>
    {
        event TemplateDetailsChangedDelegate TemplateDetailsChanged;
        void ApplyCurrentStateToTemplate(T templateItem);
        void ApplyTemplateData(T templateItem);
        void ApplyTemplateToControl(T templateItem, bool sortForClient);
        Template<T> CreateDefault();
    }
}

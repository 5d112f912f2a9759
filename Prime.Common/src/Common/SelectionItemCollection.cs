using System.Collections.ObjectModel;

namespace Prime.Common
{
    /// <summary>
    /// The items an <see cref="ItemProvider"/> hands back for a typing dialog.
    /// </summary>
    public class SelectionItemCollection : Collection<object>
    {
    }
}

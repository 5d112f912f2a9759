#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows;

#endregion

namespace Prime.Common
{
    /// <summary>
    /// This delegate represents a generic event, that provides a curious event pattern to handle resource loading.It is managed by the framework (FrameworkManager) and will be filled by the corresponding modules.
    /// </summary>
    /// <param name="data">The current Item in the resource loading</param>
    /// <param name="resources">The existing directory with resources. The module will add his apropriated instances. You can create new resources under your own key.</param>
    public delegate void BusinessHandler( BusinessEvent data, ResourceDictionary resources );

    /// <summary>
    /// This delegate represents a generic selection item provider. The framework uses this provider to get items for typing dialogs of the framework or later for information windows. 
    /// </summary>
    /// <param name="description">You can pass a useful string, which indicates e.g. a specified type, that the handler can use.</param>
    /// <returns>The filled SelectionItem collection.</returns>
    public delegate SelectionItemCollection ItemProvider( string description );

    /// <summary>
    /// This delegate represents a specialized event, that provides the  opportunity to flow informations to the frontend depending modules. To make it easy, we added the data parameter, to enhance the event data later, without changing the signature of the delegate.
    /// </summary>
    /// <param name="data">Currently null</param>
    public delegate void LoginHandler( object data );

    /// <summary>
    /// Describes one item during resource loading. It is passed to BusinessHandler together with
    /// the resource dictionary.
    /// </summary>
    public class BusinessEvent
    {
        public string Type;
        public string Id;
        public string Binding;
        /// <summary>
        /// Views and Navigations start as empty lists, so handlers can add entries without a null
        /// check unless a list is replaced.
        /// </summary>
        public List<string> Views = new List<string>();
        public List<string> Navigations = new List<string>();
    }
}

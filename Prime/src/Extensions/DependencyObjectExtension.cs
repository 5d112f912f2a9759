using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Windows.Editors;


namespace Prime.Client.Extensions
{
    public static class DependencyObjectExtension
    {

        /// <summary>
        /// Walks up the visual tree and returns the nearest ancestor of type T, or null when the
        /// root is reached; the child itself is never returned.
        /// </summary>
        public static T TryFindParent<T>(this DependencyObject child) where T : DependencyObject
        {
            DependencyObject parentObject = VisualTreeHelper.GetParent(child);
            T parent = default(T);
            if (parentObject != null)
            {
                parent = parentObject as T;
                if (parent == null)
                    parent = TryFindParent<T>(parentObject);
            }

            return parent;
        }
        /// <summary>
        /// Finds a WPF visual child of a specified type in the visual tree.
        /// </summary>
        /// <typeparam name="T">The type of child visual</typeparam>
        /// <param name="depObj">The parent visual</param>
        /// <returns>A visual child of the specified type or null if no such child exists.</returns>
        public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                for (var i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    var child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (var childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }
    }
}

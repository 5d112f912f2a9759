using System.Reflection;
using System.Runtime.CompilerServices;

namespace Infragistics {
    /// <summary>
    /// Used to export the reference to the SDK assembly.
    /// </summary>
    internal class AssemblyRef
    {
        /// <summary>
        /// Const values are compiled into each caller, so code using them must be rebuilt when they
        /// change.
        /// </summary>
        internal const string AssemblyName="Infragistics.DragDrop.v18.2";
        internal const string AssemblyProduct="Infragistics Ultimate";
        internal const string AssemblyDescriptionBase="DragDrop Library for WPF";
    }
}

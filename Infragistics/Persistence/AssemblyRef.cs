/// <summary>
/// BaseResourceName must match the name SR passes to its ResourceManager, or string lookups through
/// SR return empty text; AssemblyName and the other constants are only identity text.
/// </summary>
internal class AssemblyRef
{
    /// <summary>base name for the resource file associated with this assembly</summary>
    public const string BaseResourceName = "Infragistics.Persistence.strings";

    /// <summary>This assembly's identity, without the assembly version, which isn't important from the assembly binder's perspective (it will 
    /// attempt to extract the version info. from the (first) assembly that defines a managed type as part of the drag and drop operation).</summary>
    internal const string AssemblyName = "Infragistics.Persistence.v18.2";

    /// <summary>Assembly product info. for the binder to associate this assembly with a product.</summary>
    internal const string AssemblyProduct = "Infragistics Ultimate";

    /// <summary>Base description for the Assembly. The actual description will take the form "Base, Full_Assembly_Version"</summary>
    internal const string AssemblyDescriptionBase = "Persistence Library for WPF";
}

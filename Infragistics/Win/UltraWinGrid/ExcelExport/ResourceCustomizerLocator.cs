/// <summary>
/// Exposes one shared resource customizer, created when the type initializes.
/// </summary>
internal class ResourceCustomizerLocator
{
	internal static readonly Infragistics.Shared.ResourceCustomizer Customizer = new Infragistics.Shared.ResourceCustomizer();
}

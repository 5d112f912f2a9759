#region Using directives

using Infragistics.Win;
using System.Security.Permissions;
using Infragistics.Win.Design;

#endregion // Using directives
namespace Infragistics.Win.Design
{
	/// <summary>
	/// Provides a base serialization class for our 
	/// <see cref="SubObjectSerializers"/> classes.
	/// </summary>
	[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
	[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
	public class AppearanceCodeCodeDomSerializer : SubObjectCodeDomSerializer<Infragistics.Win.Appearance>
	{
		#region Constructors and Initalization

		/// <summary>
		/// Initializes a new instance of the <see cref="AppearanceCodeCodeDomSerializer"/> class.
		/// </summary>
		public AppearanceCodeCodeDomSerializer() : base() { }
		#endregion
	}
}

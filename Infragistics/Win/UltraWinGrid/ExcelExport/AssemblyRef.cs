/*
 * Groups compile-time string constants naming the resource base, assembly, product and design-time
 * assembly; as const fields, their values are copied into any code that reads them.
 */
using System;

internal class AssemblyRef
{
	public const string BaseResourceName = "Infragistics.Win.UltraWinGrid.ExcelExport.strings";
	internal const string AssemblyPrefix = "Infragistics";
	internal const string DesignAssemblyPrefix = "Infragistics";
	/// <summary>
	/// A full assembly display name, with version, culture and key token, usable for loading by
	/// name.
	/// </summary>
	public const string Design = "Infragistics.Win.v18.2.Design, Version=18.2.20182.175, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
	internal const string AssemblyName = "Infragistics.Win.UltraWinGrid.ExcelExport.v18.2";
	internal const string AssemblyProduct = "Infragistics.Win.UltraWinGrid.ExcelExport";
	internal const string AssemblyDescriptionBase = "Infragistics UltraWinGrid Excel Export class library";
	internal const string Configuration = "Release";
	internal const string ProductTitleSuffix = "";
}

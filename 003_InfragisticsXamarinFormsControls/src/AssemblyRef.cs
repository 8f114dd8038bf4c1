/// <summary>
/// Groups compile-time string constants for assembly metadata and for the base name of the string
/// resources.
/// </summary>
internal class AssemblyRef
{
	/// <summary>
	/// Const values are compiled into any code that uses them, so changing one means rebuilding
	/// that code.
	/// </summary>
	public const string BaseResourceName = "Infragistics.XamarinForms.Controls.Grids.strings";
	internal const string AssemblyName = "Infragistics.XF.DataGrid";
	internal const string AssemblyProduct = "Infragistics Ultimate";
	internal const string AssemblyDescriptionBase = "Data Grid Component for Xamarin.Forms";
}

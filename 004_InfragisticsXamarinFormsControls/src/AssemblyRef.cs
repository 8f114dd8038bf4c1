using System.Reflection;
using System.Runtime.CompilerServices;

/// <summary>
/// These are compile-time constants, so every use is copied into the referencing code at build time
/// and a changed value only takes effect once that code is rebuilt.
/// </summary>
internal class AssemblyRef
{
    // Assembly name
    internal const string AssemblyName = "Infragistics.XF.Platform.DataGrid";

    // Shortened name for common use in the product (and code)
    internal const string AssemblyProduct = "Infragistics Ultimate";

    internal const string AssemblyDescriptionBase = "Data Grid Renderer for Android";

            public const string BaseResourceName = "Infragistics.XamarinForms.Controls.Grids.strings";
        }

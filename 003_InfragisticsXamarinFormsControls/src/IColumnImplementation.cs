using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// What a column hands to its implementation on top of a definition's: the named header
    /// values and its unique key.
    /// </summary>
    internal interface IColumnImplementation : IDefinitionBaseImplementation
    {
        object GetNamedHeaderValue(string valueName);
        string GetUniqueKey();
        bool HasNamedHeaderValue(string valueName);
        bool HasNamedHeaderValues();
        void RemoveNamedHeaderValue(string valueName);
        void SetNamedHeaderValue(string valueName, CellPropertyAnimationType animationType, object value);
    }
}

using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// What a definition hands to the object that pairs it with the native grid: its named values
    /// and the events raised for its cells.
    /// </summary>
    internal interface IDefinitionBaseImplementation
    {
        event CellStyleRequestedEventHandler CellStyleKeyRequested;
        event DataBindingEventHandler DataBinding;
        event DataBindingEventHandler DataBound;

        object GetNamedValue(string valueName);
        bool HasNamedValue(string valueName);
        bool HasNamedValues();
        void RemoveNamedValue(string valueName);
        void SetNamedValue(string valueName, CellPropertyAnimationType animationType, object value);
    }
}

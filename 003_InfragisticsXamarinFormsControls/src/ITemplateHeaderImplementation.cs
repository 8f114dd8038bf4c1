namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>A template header's implementation raises CellUpdating for each header cell it fills.</summary>
    internal interface ITemplateHeaderImplementation : IDefinitionBaseImplementation
    {
        event TemplateHeaderCellUpdatingEventHandler CellUpdating;
    }
}

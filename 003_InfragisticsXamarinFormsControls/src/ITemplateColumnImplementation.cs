namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>A template column's implementation raises CellUpdating for each cell it fills.</summary>
    internal interface ITemplateColumnImplementation : IColumnImplementation
    {
        event TemplateCellUpdatingEventHandler CellUpdating;
    }
}

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>A template section header's implementation raises CellUpdating for each section header it fills.</summary>
    internal interface ITemplateSectionHeaderImplementation : IDefinitionBaseImplementation
    {
        event TemplateSectionHeaderCellUpdatingEventHandler CellUpdating;
    }
}

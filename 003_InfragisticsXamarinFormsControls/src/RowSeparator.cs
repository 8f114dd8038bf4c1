namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// Describes the line drawn between rows; its look comes from the settings of DefinitionBase.
    /// </summary>
    public class RowSeparator : DefinitionBase
    {
        static RowSeparator()
        {
            DataGridXfRendererExternalObjectRegistration.Init();
        }

        public RowSeparator()
            : base()
        {
        }
    }
}

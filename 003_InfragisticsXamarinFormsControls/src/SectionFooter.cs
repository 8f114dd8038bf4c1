namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// Describes the footer shown below each group of rows.
    /// </summary>
    public class SectionFooter : DefinitionBase
    {
        static SectionFooter()
        {
            DataGridXfRendererExternalObjectRegistration.Init();
        }

        public SectionFooter()
            : base()
        {
        }
    }
}

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// Describes the line between the pinned columns and the scrolling ones.
    /// </summary>
    public class PinnedAreaSeparator : DefinitionBase
    {
        static PinnedAreaSeparator()
        {
            DataGridXfRendererExternalObjectRegistration.Init();
        }

        public PinnedAreaSeparator()
            : base()
        {
        }
    }
}

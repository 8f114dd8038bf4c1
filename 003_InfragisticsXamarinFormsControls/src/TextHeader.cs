namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// The header a column has unless given another: it shows the column's header text.
    /// </summary>
    public class TextHeader : Header
    {
        static TextHeader()
        {
            DataGridXfRendererExternalObjectRegistration.Init();
        }

        public TextHeader()
            : base()
        {
        }
    }
}

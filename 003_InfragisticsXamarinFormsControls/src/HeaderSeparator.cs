using Xamarin.Forms;
using INFPUB = Infragistics.Controls.Grid;
using INFCORE = Infragistics.Controls.Grid.Implementation;
using INF = Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// Has no members of its own. It exists as a distinct definition type, and its static
    /// constructor runs the renderer registration.
    /// </summary>
    public class HeaderSeparator: DefinitionBase
    {
        static HeaderSeparator()
        {
            DataGridXfRendererExternalObjectRegistration.Init();
        }

        public HeaderSeparator()
            : base()
        {
        }
    }
}

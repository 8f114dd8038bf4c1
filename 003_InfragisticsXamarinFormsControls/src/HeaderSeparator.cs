/*
 * Adds nothing to DefinitionBase beyond running DataGridXfRendererExternalObjectRegistration.Init
 * before the type is first used.
 */
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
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

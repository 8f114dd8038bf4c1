/*
 * Concrete summary row for the root level; adds only a static registration call.
 */
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
	public class SummaryRowRoot : Infragistics.XamarinForms.Controls.Grids.SummaryRow
	{
		static SummaryRowRoot( )
		{ 
			Infragistics.XamarinForms.Controls.Grids.DataGridXfRendererExternalObjectRegistration.Init();
		}
		public SummaryRowRoot( )
		{
		}
	}
}

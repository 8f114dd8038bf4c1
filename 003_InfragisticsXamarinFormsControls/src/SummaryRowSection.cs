/*
 * Concrete summary row for sections; adds only a static registration call.
 */
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
	public class SummaryRowSection : Infragistics.XamarinForms.Controls.Grids.SummaryRow
	{
		static SummaryRowSection( )
		{ 
			Infragistics.XamarinForms.Controls.Grids.DataGridXfRendererExternalObjectRegistration.Init();
		}
		public SummaryRowSection( )
		{
		}
	}
}

/*
 * Holds bindable settings for the separator used while a column is resized. Its one property,
 * SeparatorWidth, defaults to 5.
 */
using Infragistics.Controls.Grid;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
	public class ColumnResizingSeparator : DefinitionBase
	{
		#region SeparatorWidth

        /// <summary>
        /// The validate callback marks SeparatorWidth as set and returns true for every value.
        /// Leaving the default of 5 in place never triggers the mark.
        /// </summary>
        public new static readonly BindableProperty SeparatorWidthProperty =
			BindableProperty.Create(
				"SeparatorWidth",
				typeof( int ),
				typeof( ColumnResizingSeparator ),
				5,
				BindingMode.OneWay,
				(BindableObject o, object v ) =>
				{
					((ColumnResizingSeparator)o).MarkHasValue( "SeparatorWidth" );

					return true;
				},
				null,
				null,
				null,
				null );

		public int SeparatorWidth
		{
			get
			{
				return (int)GetValue( SeparatorWidthProperty );
			}
			set
			{
				SetValue( SeparatorWidthProperty, value );
			}
		}



		#endregion // SeparatorWidth

        /// <summary>
        /// Runs the renderer registration once per type, before first use.
        /// </summary>
        static ColumnResizingSeparator()
        {
         	DataGridXfRendererExternalObjectRegistration.Init();
        }
	}
}

/*
 * Holds bindable settings for the separator used while a column is moved. Its one property,
 * SeparatorWidth, defaults to 2.
 */
using Infragistics.Controls.Grid;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
	public class ColumnMovingSeparator : DefinitionBase
	{
		#region SeparatorWidth

        /// <summary>
        /// The validate callback marks the property as set and always returns true, so any int,
        /// including zero or a negative number, is accepted. The default value is not validated, so
        /// it never marks the property.
        /// </summary>
        public static readonly new BindableProperty SeparatorWidthProperty =
			BindableProperty.Create(
				"SeparatorWidth",
				typeof( int ),
				typeof( ColumnMovingSeparator ),
				2,
				BindingMode.OneWay,
				(BindableObject o, object v ) =>
				{
					((ColumnMovingSeparator)o).MarkHasValue( "SeparatorWidth" );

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
        /// Runs the renderer registration, not the data-grid one used by the wrapper classes.
        /// </summary>
        static ColumnMovingSeparator()
        {
         	DataGridXfRendererExternalObjectRegistration.Init();
        }
	}
}

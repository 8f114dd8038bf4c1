using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
	/// <summary>
	/// This type is intended for internal use only (TemplateSectionHeaderCell xaml elements are created via an auto-generated adapter base class.
	/// </summary>
	public class TemplateSectionHeaderCellInfo : Infragistics.XamarinForms.Controls.Grids.SectionHeaderCellInfo
	{
		/// <summary>
		/// Creates a TemplateSectionHeaderCellModel. The inherited SectionHeaderCellInfo properties
		/// read and write this same model.
		/// </summary>
		public TemplateSectionHeaderCellInfo( )
			: this( new Infragistics.Controls.Grid.Implementation.TemplateSectionHeaderCellModel() )
		{
		}
		internal TemplateSectionHeaderCellInfo( Infragistics.Controls.Grid.Implementation.TemplateSectionHeaderCellModel impl )
			: base( impl )
		{
		}
		#region Properties
		/// <summary>
		/// Hides the base Implementation with the more specific type. This is valid because both
		/// constructors pass this model type.
		/// </summary>
		internal Infragistics.Controls.Grid.Implementation.TemplateSectionHeaderCellModel Implementation
		{
			get
			{
				return (Infragistics.Controls.Grid.Implementation.TemplateSectionHeaderCellModel)this._implementation;
			}
		}
		#endregion
	}
}

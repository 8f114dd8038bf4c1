using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
	/// <summary>
	/// This type is intended for internal use only (TemplateHeaderCell xaml elements are created via an auto-generated adapter base class.
	/// </summary>
	public class TemplateHeaderCellInfo : Infragistics.XamarinForms.Controls.Grids.TemplateCellInfo
	{
		#region Members
		/// <summary>
		/// Matches the name of the IsFilterUIVisible property.
		/// </summary>
		public const string IsFilterUIVisiblePropertyName = "IsFilterUIVisible";
		#endregion
		public TemplateHeaderCellInfo( )
			: this( new Infragistics.Controls.Grid.Implementation.TemplateHeaderCellModel() )
		{
		}
		/// <summary>
		/// Passes the model to TemplateCellInfo, so the inherited Value property also reads this
		/// TemplateHeaderCellModel.
		/// </summary>
		internal TemplateHeaderCellInfo( Infragistics.Controls.Grid.Implementation.TemplateHeaderCellModel impl )
			: base( impl )
		{
		}
		#region Properties
		/// <summary>
		/// Hides the base Implementation with the more specific model type. Both return the same
		/// object.
		/// </summary>
		internal Infragistics.Controls.Grid.Implementation.TemplateHeaderCellModel Implementation
		{
			get
			{
				return (Infragistics.Controls.Grid.Implementation.TemplateHeaderCellModel)this._implementation;
			}
		}
		public bool IsFilterUIVisible
		{
			get
			{
				return this.Implementation.IsFilterUIVisible;
			}
			set
			{
				this.Implementation.IsFilterUIVisible = value;
			}
		}
		#endregion
	}
}

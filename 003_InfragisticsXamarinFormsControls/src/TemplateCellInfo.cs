using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
	/// <summary>
	/// This type is intended for internal use only (TemplateCell xaml elements are created via an auto-generated adapter base class.
	/// </summary>
	public class TemplateCellInfo : Infragistics.XamarinForms.Controls.Grids.CellInfo
	{
		#region Members
		/// <summary>
		/// Matches the name of the Value property.
		/// </summary>
		public const string ValuePropertyName = "Value";
		#endregion
		/// <summary>
		/// Creates its own TemplateCellModel. Value is stored in that model, not in this wrapper.
		/// </summary>
		public TemplateCellInfo( )
			: this( new Infragistics.Controls.Grid.Implementation.TemplateCellModel() )
		{
		}
		internal TemplateCellInfo( Infragistics.Controls.Grid.Implementation.TemplateCellModel impl )
			: base( impl )
		{
		}
		#region Properties
		internal Infragistics.Controls.Grid.Implementation.TemplateCellModel Implementation
		{
			get
			{
				// The cast holds because every constructor passes a TemplateCellModel or a model
				// derived from it, as TemplateHeaderCellInfo does.
				return (Infragistics.Controls.Grid.Implementation.TemplateCellModel)this._implementation;
			}
		}
		public object Value
		{
			get
			{
				return this.Implementation.Value;
			}
			set
			{
				this.Implementation.Value = value;
			}
		}
		#endregion
	}
}

/*
 * Wraps a SummaryCellModel so that a summary cell's text, value and name colour can be read and
 * written from Xamarin.Forms. Text and value pass straight through to the model. The name colour
 * is converted with XFAPIConverter.ConvertInternal on every get and set, so the model keeps its
 * own brush type while callers see an Infragistics.XamarinForms.Brush.
 */
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
	/// <summary>
	/// This type is intended for internal use only (SummaryCell xaml elements are created via an auto-generated adapter base class.
	/// </summary>
	public class SummaryCellInfo : Infragistics.XamarinForms.Controls.Grids.CellInfo
	{
		#region Members
		public const string ResolvedSummaryTextPropertyName = "ResolvedSummaryText";
		public const string ResolvedSummaryValuePropertyName = "ResolvedSummaryValue";
		public const string SummaryNameTextColorPropertyName = "SummaryNameTextColor";
		#endregion
		public SummaryCellInfo( )
			: this( new Infragistics.Controls.Grid.Implementation.SummaryCellModel() )
		{
		}
		/// <summary>
		/// Hands the model to the base class, which stores it in the _implementation field that the
		/// Implementation property casts back.
		/// </summary>
		internal SummaryCellInfo( Infragistics.Controls.Grid.Implementation.SummaryCellModel impl )
			: base( impl )
		{
		}
		#region Properties
		internal Infragistics.Controls.Grid.Implementation.SummaryCellModel Implementation
		{
			get
			{
				return (Infragistics.Controls.Grid.Implementation.SummaryCellModel)this._implementation;
			}
		}
		public string ResolvedSummaryText
		{
			get
			{
				return this.Implementation.ResolvedSummaryText;
			}
			set
			{
				this.Implementation.ResolvedSummaryText = value;
			}
		}
		public string ResolvedSummaryValue
		{
			get
			{
				return this.Implementation.ResolvedSummaryValue;
			}
			set
			{
				this.Implementation.ResolvedSummaryValue = value;
			}
		}
		/// <summary>
		/// Converts on each access, so a get returns whatever ConvertInternal produces from the
		/// model's current colour, not an object stored here.
		/// </summary>
		public Infragistics.XamarinForms.Brush SummaryNameTextColor
		{
			get
			{
				return Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal( this.Implementation.SummaryNameTextColor );
			}
			set
			{
				this.Implementation.SummaryNameTextColor = Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal( value );
			}
		}
		#endregion
	}
}

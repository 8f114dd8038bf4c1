/*
 * Wraps a TextCellModel, forwarding a text cell's display text and format string to it, with the
 * property names given as constants. The public constructor creates a new model; the internal one
 * wraps an existing model.
 */
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
	/// <summary>
	/// This type is intended for internal use only (TextCell xaml elements are created via an auto-generated adapter base class.
	/// </summary>
	public class TextCellInfo : Infragistics.XamarinForms.Controls.Grids.CellInfo
	{
		#region Members
		public const string FormatStringPropertyName = "FormatString";
		public const string TextValuePropertyName = "TextValue";
		#endregion
		public TextCellInfo( )
			: this( new Infragistics.Controls.Grid.Implementation.TextCellModel() )
		{
		}
		internal TextCellInfo( Infragistics.Controls.Grid.Implementation.TextCellModel impl )
			: base( impl )
		{
		}
		#region Properties
		/// <summary>
		/// Passes straight through to the model, with no check for null or format validity.
		/// </summary>
		public string FormatString
		{
			get
			{
				return this.Implementation.FormatString;
			}
			set
			{
				this.Implementation.FormatString = value;
			}
		}
		/// <summary>
		/// Casts the model stored by the base class; the constructors accept only a TextCellModel.
		/// </summary>
		internal Infragistics.Controls.Grid.Implementation.TextCellModel Implementation
		{
			get
			{
				return (Infragistics.Controls.Grid.Implementation.TextCellModel)this._implementation;
			}
		}
		public string TextValue
		{
			get
			{
				return this.Implementation.TextValue;
			}
			set
			{
				this.Implementation.TextValue = value;
			}
		}
		#endregion
	}
}

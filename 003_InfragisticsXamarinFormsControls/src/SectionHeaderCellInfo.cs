/*
 * Exposes a section header cell's data to Xamarin.Forms by forwarding every property to a
 * SectionHeaderCellModel. The public constructor creates a fresh model; the internal one wraps a
 * model supplied by the caller, so both instances then share the same state. No property keeps
 * state here. The string constants give the names of the forwarded properties.
 */
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
	/// <summary>
	/// This type is intended for internal use only (SectionHeader xaml elements are created via an auto-generated adapter base class.
	/// </summary>
	public class SectionHeaderCellInfo : Infragistics.XamarinForms.Controls.Grids.CellInfo
	{
		#region Members
		public const string GroupsPropertyName = "Groups";
		public const string ResolvedSummaryTextPropertyName = "ResolvedSummaryText";
		public const string ResolvedTextPropertyName = "ResolvedText";
		public const string SummariesPropertyName = "Summaries";
		public const string SummaryDisplayModePropertyName = "SummaryDisplayMode";
		#endregion
		/// <summary>
		/// Chains to the internal constructor with a new model, so each instance made this way owns
		/// its own model.
		/// </summary>
		public SectionHeaderCellInfo( )
			: this( new Infragistics.Controls.Grid.Implementation.SectionHeaderCellModel() )
		{
		}
		internal SectionHeaderCellInfo( Infragistics.Controls.Grid.Implementation.SectionHeaderCellModel impl )
			: base( impl )
		{
		}
		#region Properties
		/// <summary>
		/// Both get and set pass the array straight to the model, with no checks on null or length.
		/// </summary>
		public Infragistics.Controls.Grid.Implementation.GroupData[] Groups
		{
			get
			{
				return this.Implementation.Groups;
			}
			set
			{
				this.Implementation.Groups = value;
			}
		}
		/// <summary>
		/// Casts the base class's _implementation; this works because the internal constructor
		/// accepts only a SectionHeaderCellModel.
		/// </summary>
		internal Infragistics.Controls.Grid.Implementation.SectionHeaderCellModel Implementation
		{
			get
			{
				return (Infragistics.Controls.Grid.Implementation.SectionHeaderCellModel)this._implementation;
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
		public string ResolvedText
		{
			get
			{
				return this.Implementation.ResolvedText;
			}
			set
			{
				this.Implementation.ResolvedText = value;
			}
		}
		public Infragistics.Controls.Grid.Implementation.SummaryData[] Summaries
		{
			get
			{
				return this.Implementation.Summaries;
			}
			set
			{
				this.Implementation.Summaries = value;
			}
		}
		/// <summary>
		/// Uses the same GroupSummaryDisplayMode type that SectionHeader exposes, so the value
		/// reaches the model unchanged.
		/// </summary>
		public Infragistics.XamarinForms.Controls.Grids.GroupSummaryDisplayMode SummaryDisplayMode
		{
			get
			{
				return this.Implementation.SummaryDisplayMode;
			}
			set
			{
				this.Implementation.SummaryDisplayMode = value;
			}
		}
		#endregion
	}
}

/*
 * Abstract base for the two summary row definitions; the concrete classes add only static
 * registration. It declares padding, SelectedBackground and SummaryNameTextColor as bindable
 * properties whose validate callbacks call MarkHasValue with the property name and return true.
 * ActualSelectedBackground and ActualSummaryNameTextColor are read-only to outside code and can be
 * written only through their internal keys. The defaults match SectionHeader: 5 for top and bottom
 * padding, 10 for left and right, and null for brushes.
 */
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
	/// <summary>
	/// This type is intended for internal use only (SummaryRowRoot and SummaryRowSection xaml elements are created via an auto-generated adapter base class).
	/// </summary>
	public abstract class SummaryRow : Infragistics.XamarinForms.Controls.Grids.DefinitionBase
	{
		#region Members

		/// <summary>
		/// Internal write key for ActualSelectedBackground; the OneWayToSource mode lets a binding
		/// push this object's value out to its source.
		/// </summary>
		internal static readonly BindablePropertyKey ActualSelectedBackgroundPropertyKey = BindableProperty.CreateReadOnly( "ActualSelectedBackground", typeof( Infragistics.XamarinForms.Brush ), typeof( SummaryRow ), null, BindingMode.OneWayToSource, null, null, null, null, null );
		public static readonly BindableProperty ActualSelectedBackgroundProperty = SummaryRow.ActualSelectedBackgroundPropertyKey.BindableProperty;
		/// <summary>
		/// Second read-only property, keyed the same way; code outside this assembly can read it
		/// but not write it.
		/// </summary>
		internal static readonly BindablePropertyKey ActualSummaryNameTextColorPropertyKey = BindableProperty.CreateReadOnly( "ActualSummaryNameTextColor", typeof( Infragistics.XamarinForms.Brush ), typeof( SummaryRow ), null, BindingMode.OneWayToSource, null, null, null, null, null );
		public static readonly BindableProperty ActualSummaryNameTextColorProperty = SummaryRow.ActualSummaryNameTextColorPropertyKey.BindableProperty;
		/// <summary>
		/// Registers the property with typeof(SummaryRow), so both SummaryRowRoot and
		/// SummaryRowSection share the same property and default.
		/// </summary>
		public static readonly BindableProperty PaddingBottomProperty = BindableProperty.Create( "PaddingBottom", typeof( int ), typeof( SummaryRow ), 5, BindingMode.OneWay, (o,v) =>
		{
			((SummaryRow)o).MarkHasValue( "PaddingBottom" );
			return true;
		}, null, null, null, null );
		public static readonly BindableProperty PaddingLeftProperty = BindableProperty.Create( "PaddingLeft", typeof( int ), typeof( SummaryRow ), 10, BindingMode.OneWay, (o,v) =>
		{
			((SummaryRow)o).MarkHasValue( "PaddingLeft" );
			return true;
		}, null, null, null, null );
		public static readonly BindableProperty PaddingRightProperty = BindableProperty.Create( "PaddingRight", typeof( int ), typeof( SummaryRow ), 10, BindingMode.OneWay, (o,v) =>
		{
			((SummaryRow)o).MarkHasValue( "PaddingRight" );
			return true;
		}, null, null, null, null );
		public static readonly BindableProperty PaddingTopProperty = BindableProperty.Create( "PaddingTop", typeof( int ), typeof( SummaryRow ), 5, BindingMode.OneWay, (o,v) =>
		{
			((SummaryRow)o).MarkHasValue( "PaddingTop" );
			return true;
		}, null, null, null, null );
		public static readonly BindableProperty SelectedBackgroundProperty = BindableProperty.Create( "SelectedBackground", typeof( Infragistics.XamarinForms.Brush ), typeof( SummaryRow ), null, BindingMode.OneWay, (o,v) =>
		{
			((SummaryRow)o).MarkHasValue( "SelectedBackground" );
			return true;
		}, null, null, null, null );
		/// <summary>
		/// User-settable brush with a null default; assigning it marks "SummaryNameTextColor" and
		/// is never rejected.
		/// </summary>
		public static readonly BindableProperty SummaryNameTextColorProperty = BindableProperty.Create( "SummaryNameTextColor", typeof( Infragistics.XamarinForms.Brush ), typeof( SummaryRow ), null, BindingMode.OneWay, (o,v) =>
		{
			((SummaryRow)o).MarkHasValue( "SummaryNameTextColor" );
			return true;
		}, null, null, null, null );
		#endregion
		/// <summary>
		/// Runs a registration Init once per type. Each derived class has its own static
		/// constructor that calls the same Init.
		/// </summary>
		static SummaryRow( )
		{ 
			Infragistics.XamarinForms.Controls.Grids.DataGridXfRendererExternalObjectRegistration.Init();
		}
		public SummaryRow( )
		{
		}
		#region Properties
		public Infragistics.XamarinForms.Brush ActualSelectedBackground
		{
			get
			{
				return (Infragistics.XamarinForms.Brush)base.GetValue( SummaryRow.ActualSelectedBackgroundProperty );
			}
			// The setter is internal and uses the key, because Xamarin.Forms refuses SetValue
			// through the public read-only handle.
			internal set
			{
				base.SetValue( SummaryRow.ActualSelectedBackgroundPropertyKey, value );
			}
		}
		public Infragistics.XamarinForms.Brush ActualSummaryNameTextColor
		{
			get
			{
				return (Infragistics.XamarinForms.Brush)base.GetValue( SummaryRow.ActualSummaryNameTextColorProperty );
			}
			// Written only through ActualSummaryNameTextColorPropertyKey, in the same way as
			// ActualSelectedBackground.
			internal set
			{
				base.SetValue( SummaryRow.ActualSummaryNameTextColorPropertyKey, value );
			}
		}
		public int PaddingBottom
		{
			get
			{
				// Returns 5 until a value is assigned.
				return (int)base.GetValue( SummaryRow.PaddingBottomProperty );
			}
			set
			{
				base.SetValue( SummaryRow.PaddingBottomProperty, value );
			}
		}
		public int PaddingLeft
		{
			get
			{
				return (int)base.GetValue( SummaryRow.PaddingLeftProperty );
			}
			set
			{
				base.SetValue( SummaryRow.PaddingLeftProperty, value );
			}
		}
		public int PaddingRight
		{
			get
			{
				return (int)base.GetValue( SummaryRow.PaddingRightProperty );
			}
			set
			{
				base.SetValue( SummaryRow.PaddingRightProperty, value );
			}
		}
		public int PaddingTop
		{
			get
			{
				return (int)base.GetValue( SummaryRow.PaddingTopProperty );
			}
			set
			{
				base.SetValue( SummaryRow.PaddingTopProperty, value );
			}
		}
		public Infragistics.XamarinForms.Brush SelectedBackground
		{
			get
			{
				return (Infragistics.XamarinForms.Brush)base.GetValue( SummaryRow.SelectedBackgroundProperty );
			}
			set
			{
				base.SetValue( SummaryRow.SelectedBackgroundProperty, value );
			}
		}
		public Infragistics.XamarinForms.Brush SummaryNameTextColor
		{
			get
			{
				// Null until a value is assigned, because the registered default is null.
				return (Infragistics.XamarinForms.Brush)base.GetValue( SummaryRow.SummaryNameTextColorProperty );
			}
			set
			{
				base.SetValue( SummaryRow.SummaryNameTextColorProperty, value );
			}
		}
		#endregion
	}
}

/*
 * Defines a grid section header whose settings are Xamarin.Forms bindable properties: padding on
 * each side, a collapsible flag, a selected background and a summary display mode. Each settable
 * property has a validate callback that calls MarkHasValue with the property name and then returns
 * true, so no value is rejected while the base class records which properties were assigned.
 * ActualSelectedBackground is read-only to outside code; only code in this assembly can write it,
 * through the internal key. The static constructor runs a registration Init before the type is
 * first used.
 */
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
	public class SectionHeader : Infragistics.XamarinForms.Controls.Grids.DefinitionBase
	{
		#region Members

		/// <summary>
		/// Internal key for the read-only ActualSelectedBackground, defaulting to null; whoever
		/// holds this key can write the value with SetValue.
		/// </summary>
		internal static readonly BindablePropertyKey ActualSelectedBackgroundPropertyKey = BindableProperty.CreateReadOnly( "ActualSelectedBackground", typeof( Infragistics.XamarinForms.Brush ), typeof( SectionHeader ), null, BindingMode.OneWayToSource, null, null, null, null, null );
		/// <summary>
		/// Public handle for reading or binding ActualSelectedBackground; Xamarin.Forms throws
		/// InvalidOperationException if SetValue is called with this read-only handle instead of
		/// the key.
		/// </summary>
		public static readonly BindableProperty ActualSelectedBackgroundProperty = SectionHeader.ActualSelectedBackgroundPropertyKey.BindableProperty;
		/// <summary>
		/// Defaults to false; the validate lambda marks "IsCollapsable" as having a value and
		/// always returns true, so every assignment is accepted.
		/// </summary>
		public static readonly BindableProperty IsCollapsableProperty = BindableProperty.Create( "IsCollapsable", typeof( bool ), typeof( SectionHeader ), false, BindingMode.OneWay, (o,v) =>
		{
			((SectionHeader)o).MarkHasValue( "IsCollapsable" );
			return true;
		}, null, null, null, null );
		/// <summary>
		/// Default 5, the same as PaddingTop, while PaddingLeft and PaddingRight default to 10.
		/// </summary>
		public static readonly BindableProperty PaddingBottomProperty = BindableProperty.Create( "PaddingBottom", typeof( int ), typeof( SectionHeader ), 5, BindingMode.OneWay, (o,v) =>
		{
			((SectionHeader)o).MarkHasValue( "PaddingBottom" );
			return true;
		}, null, null, null, null );
		public static readonly BindableProperty PaddingLeftProperty = BindableProperty.Create( "PaddingLeft", typeof( int ), typeof( SectionHeader ), 10, BindingMode.OneWay, (o,v) =>
		{
			((SectionHeader)o).MarkHasValue( "PaddingLeft" );
			return true;
		}, null, null, null, null );
		public static readonly BindableProperty PaddingRightProperty = BindableProperty.Create( "PaddingRight", typeof( int ), typeof( SectionHeader ), 10, BindingMode.OneWay, (o,v) =>
		{
			((SectionHeader)o).MarkHasValue( "PaddingRight" );
			return true;
		}, null, null, null, null );
		public static readonly BindableProperty PaddingTopProperty = BindableProperty.Create( "PaddingTop", typeof( int ), typeof( SectionHeader ), 5, BindingMode.OneWay, (o,v) =>
		{
			((SectionHeader)o).MarkHasValue( "PaddingTop" );
			return true;
		}, null, null, null, null );
		/// <summary>
		/// Defaults to null; like the other settable properties, assigning it marks the name
		/// through MarkHasValue.
		/// </summary>
		public static readonly BindableProperty SelectedBackgroundProperty = BindableProperty.Create( "SelectedBackground", typeof( Infragistics.XamarinForms.Brush ), typeof( SectionHeader ), null, BindingMode.OneWay, (o,v) =>
		{
			((SectionHeader)o).MarkHasValue( "SelectedBackground" );
			return true;
		}, null, null, null, null );
		/// <summary>
		/// Defaults to GroupSummaryDisplayMode.None.
		/// </summary>
		public static readonly BindableProperty SummaryDisplayModeProperty = BindableProperty.Create( "SummaryDisplayMode", typeof( Infragistics.XamarinForms.Controls.Grids.GroupSummaryDisplayMode ), typeof( SectionHeader ), Infragistics.XamarinForms.Controls.Grids.GroupSummaryDisplayMode.None, BindingMode.OneWay, (o,v) =>
		{
			((SectionHeader)o).MarkHasValue( "SummaryDisplayMode" );
			return true;
		}, null, null, null, null );
		#endregion
		/// <summary>
		/// Runs once, after the static fields above are initialized and before the first instance
		/// or static member is used.
		/// </summary>
		static SectionHeader( )
		{ 
			Infragistics.XamarinForms.Controls.Grids.DataGridXfRendererExternalObjectRegistration.Init();
		}
		public SectionHeader( )
		{
		}
		#region Properties
		/// <summary>
		/// Getter reads through the public handle; the internal setter must go through the key,
		/// because the public handle is read-only.
		/// </summary>
		public Infragistics.XamarinForms.Brush ActualSelectedBackground
		{
			get
			{
				return (Infragistics.XamarinForms.Brush)base.GetValue( SectionHeader.ActualSelectedBackgroundProperty );
			}
			internal set
			{
				base.SetValue( SectionHeader.ActualSelectedBackgroundPropertyKey, value );
			}
		}
		public bool IsCollapsable
		{
			get
			{
				// Unboxes the stored value; the default false comes back while nothing has been
				// assigned.
				return (bool)base.GetValue( SectionHeader.IsCollapsableProperty );
			}
			set
			{
				base.SetValue( SectionHeader.IsCollapsableProperty, value );
			}
		}
		public int PaddingBottom
		{
			get
			{
				// Returns 5 until a value is set, because that is the registered default.
				return (int)base.GetValue( SectionHeader.PaddingBottomProperty );
			}
			set
			{
				base.SetValue( SectionHeader.PaddingBottomProperty, value );
			}
		}
		public int PaddingLeft
		{
			get
			{
				// Returns 10 until a value is set.
				return (int)base.GetValue( SectionHeader.PaddingLeftProperty );
			}
			set
			{
				base.SetValue( SectionHeader.PaddingLeftProperty, value );
			}
		}
		public int PaddingRight
		{
			get
			{
				return (int)base.GetValue( SectionHeader.PaddingRightProperty );
			}
			set
			{
				base.SetValue( SectionHeader.PaddingRightProperty, value );
			}
		}
		public int PaddingTop
		{
			get
			{
				return (int)base.GetValue( SectionHeader.PaddingTopProperty );
			}
			set
			{
				base.SetValue( SectionHeader.PaddingTopProperty, value );
			}
		}
		public Infragistics.XamarinForms.Brush SelectedBackground
		{
			get
			{
				return (Infragistics.XamarinForms.Brush)base.GetValue( SectionHeader.SelectedBackgroundProperty );
			}
			set
			{
				base.SetValue( SectionHeader.SelectedBackgroundProperty, value );
			}
		}
		public Infragistics.XamarinForms.Controls.Grids.GroupSummaryDisplayMode SummaryDisplayMode
		{
			get
			{
				// Returns None until a value is set.
				return (Infragistics.XamarinForms.Controls.Grids.GroupSummaryDisplayMode)base.GetValue( SectionHeader.SummaryDisplayModeProperty );
			}
			set
			{
				base.SetValue( SectionHeader.SummaryDisplayModeProperty, value );
			}
		}
		#endregion
	}
}

/*
 * Syncs number-formatting settings from a Xamarin.Forms NumericColumn to the native numeric
 * column. Each recognized property name triggers a one-way copy of that single value. The native
 * side is never read back in this class, so these values flow only from Forms to native.
 */
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.Core;
using Native = Infragistics.Controls.Grids;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Grids
{
	internal partial class NumericColumnMediator<TElement, TNative> : ColumnMediator<TElement, TNative>
		where TElement : NumericColumn
		where TNative : Native.NumericColumn
	{
		internal NumericColumnMediator(TNative native) : base(native)
		{
		}

		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// Each case copies one value unchanged and touches nothing else. For example, setting
			// NegativePrefix leaves the native NegativeSuffix as it was.
			switch (propertyName)
			{
				case "FormatString":
					this.NativeElement.FormatString = this.XamarinFormElement.FormatString;
					break;
				case "MaxFractionDigits":
					this.NativeElement.MaxFractionDigits = this.XamarinFormElement.MaxFractionDigits;
					break;
				case "MinFractionDigits":
					this.NativeElement.MinFractionDigits = this.XamarinFormElement.MinFractionDigits;
					break;
				case "MinIntegerDigits":
					this.NativeElement.MinIntegerDigits = this.XamarinFormElement.MinIntegerDigits;
					break;
				case "NegativePrefix":
					this.NativeElement.NegativePrefix = this.XamarinFormElement.NegativePrefix;
					break;
				case "NegativeSuffix":
					this.NativeElement.NegativeSuffix = this.XamarinFormElement.NegativeSuffix;
					break;
				case "PositivePrefix":
					this.NativeElement.PositivePrefix = this.XamarinFormElement.PositivePrefix;
					break;
				case "PositiveSuffix":
					this.NativeElement.PositiveSuffix = this.XamarinFormElement.PositiveSuffix;
					break;
				case "ShowGroupingSeparator":
					this.NativeElement.ShowGroupingSeparator = this.XamarinFormElement.ShowGroupingSeparator;
					break;
				
			}
			// Called after the switch for every name, so ColumnMediator sees the name whether or
			// not a case above matched.
			base.OnElementPropertyChanged(propertyName);
		}
		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}
	}
}

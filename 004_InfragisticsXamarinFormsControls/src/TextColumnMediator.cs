/*
 * Forwards one text-specific setting, FormatString, from a Forms TextColumn to the native text
 * column. All other names, and all native-side changes, are left to ColumnMediator.
 */
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.Core;
using Native = Infragistics.Controls.Grids;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Grids
{
	internal partial class TextColumnMediator<TElement, TNative> : ColumnMediator<TElement, TNative>
		where TElement : TextColumn
		where TNative : Native.TextColumn
	{
		internal TextColumnMediator(TNative native) : base(native)
		{
		}

		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// A single if takes the place of a switch because only one name is handled; the copy
			// runs before the base call.
			if (propertyName == "FormatString")
			{
				this.NativeElement.FormatString = this.XamarinFormElement.FormatString;
			}
			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}
	}
}

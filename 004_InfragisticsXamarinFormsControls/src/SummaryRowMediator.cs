/*
 * Two-way sync for summary rows, shared by the root and section summary row mediators that derive
 * from it. Padding and two colors go from the Forms SummaryRow to native. The native computed
 * ActualSelectedBackground and ActualSummaryNameTextColor come back onto the Forms element through
 * renderer-only property keys, either one at a time by name or all at once on an empty name.
 */
using System;
using System.Text;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.Core;
using Native = Infragistics.Controls.Grids;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Grids
{
	internal partial class SummaryRowMediator<TElement, TNative> : DefinitionBaseMediator<TElement, TNative>
		where TElement : SummaryRow
		where TNative : Native.SummaryRow
	{
		internal SummaryRowMediator(TNative native) : base(native)
		{
		}

		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			switch (propertyName)
			{
				case "PaddingBottom":
					this.NativeElement.PaddingBottom = this.XamarinFormElement.PaddingBottom;
					break;
				case "PaddingLeft":
					this.NativeElement.PaddingLeft = this.XamarinFormElement.PaddingLeft;
					break;
				case "PaddingRight":
					this.NativeElement.PaddingRight = this.XamarinFormElement.PaddingRight;
					break;
				case "PaddingTop":
					this.NativeElement.PaddingTop = this.XamarinFormElement.PaddingTop;
					break;
				case "SelectedBackground":
					// Forms colors are converted with ConvertInternal and then Convert before
					// assignment; the write-back below chains them in reverse.
					this.NativeElement.SelectedBackground = this.XamarinFormElement.SelectedBackground.ConvertInternal().Convert();
					break;
				case "SummaryNameTextColor":
					this.NativeElement.SummaryNameTextColor = this.XamarinFormElement.SummaryNameTextColor.ConvertInternal().Convert();
					break;
				
			}
			base.OnElementPropertyChanged(propertyName);
		}
		internal override void OnNativePropertyChanged(string propertyName)
		{
			// A null or empty name is treated as "everything changed": both actual colors are read
			// from native and written back.
			if (string.IsNullOrEmpty(propertyName))
			{
				// Native controls don't fire an event when multiple proeprties have been set.
				// Set all properties that the control exposes, and that have a settable setter.
				this.XamarinFormElement.SetValueFromRenderer(
				SummaryRow.ActualSelectedBackgroundPropertyKey, this.NativeElement.ActualSelectedBackground.Convert().ConvertInternal());
				// Same write as the ActualSummaryNameTextColor case in the switch below.
				this.XamarinFormElement.SetValueFromRenderer(
				SummaryRow.ActualSummaryNameTextColorPropertyKey, this.NativeElement.ActualSummaryNameTextColor.Convert().ConvertInternal());
			}
			else
			{
				// Names other than these two cause no write-back here, but they still reach the
				// base call.
				switch (propertyName)
				{
					case "ActualSelectedBackground":
						this.XamarinFormElement.SetValueFromRenderer(
						SummaryRow.ActualSelectedBackgroundPropertyKey, this.NativeElement.ActualSelectedBackground.Convert().ConvertInternal());
						break;
					case "ActualSummaryNameTextColor":
						this.XamarinFormElement.SetValueFromRenderer(
						SummaryRow.ActualSummaryNameTextColorPropertyKey, this.NativeElement.ActualSummaryNameTextColor.Convert().ConvertInternal());
						break;
				}
			}
			// SummaryRowRootMediator and SummaryRowSectionMediator reach this method through their
			// own base calls.
			base.OnNativePropertyChanged(propertyName);
		}
	}
}

/*
 * Two-way bridge between a Forms SectionHeader and the native section header. Forms-side changes
 * to collapsibility, padding, selected background and summary display mode are pushed to native.
 * In the other direction, the native computed ActualSelectedBackground is written back onto the
 * Forms element through a renderer-only property key. A null or empty native name counts as a
 * change to everything, which refreshes that value.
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
	internal partial class SectionHeaderMediator<TElement, TNative> : DefinitionBaseMediator<TElement, TNative>
		where TElement : SectionHeader
		where TNative : Native.SectionHeader
	{
		internal SectionHeaderMediator(TNative native) : base(native)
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
				case "IsCollapsable":
					this.NativeElement.IsCollapsable = XamarinFormElement.IsCollapsable;
					break;
				case "PaddingBottom":
					this.NativeElement.PaddingBottom = XamarinFormElement.PaddingBottom;
					break;
				case "PaddingLeft":
					this.NativeElement.PaddingLeft = XamarinFormElement.PaddingLeft;
					break;
				case "PaddingRight":
					this.NativeElement.PaddingRight = XamarinFormElement.PaddingRight;
					break;
				case "PaddingTop":
					this.NativeElement.PaddingTop = XamarinFormElement.PaddingTop;
					break;
				case "SelectedBackground":
					this.NativeElement.SelectedBackground = this.XamarinFormElement.SelectedBackground.ConvertInternal().Convert();
					break;
				case "SummaryDisplayMode":
					this.NativeElement.SummaryDisplayMode = XamarinFormElement.SummaryDisplayMode;
					break;
				
			}
			base.OnElementPropertyChanged(propertyName);
		}
		internal override void OnNativePropertyChanged(string propertyName)
		{
			// An empty name triggers the same refresh as the ActualSelectedBackground case below,
			// so the two paths must stay in step when another Actual property is added.
			if (string.IsNullOrEmpty(propertyName))
			{
				// Native controls don't fire an event when multiple proeprties have been set.
				// Set all properties that the control exposes, and that have a settable setter.
				this.XamarinFormElement.SetValueFromRenderer(
				SectionHeader.ActualSelectedBackgroundPropertyKey, this.NativeElement.ActualSelectedBackground.Convert().ConvertInternal());
			}
			else
			{
				switch (propertyName)
				{
					case "ActualSelectedBackground":
						// SetValueFromRenderer with the property key writes a value the Forms side
						// exposes as read-only. The color goes from native to Forms by chaining
						// Convert and then ConvertInternal.
						this.XamarinFormElement.SetValueFromRenderer(
						SectionHeader.ActualSelectedBackgroundPropertyKey, this.NativeElement.ActualSelectedBackground.Convert().ConvertInternal());
						break;
				}
			}
			// The base runs after the local refresh for every name, including empty ones.
			base.OnNativePropertyChanged(propertyName);
		}
	}
}

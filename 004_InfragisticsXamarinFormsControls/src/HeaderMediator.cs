/*
 * Keeps a native grid header in step with its Xamarin.Forms Header. When a named property changes
 * on the Forms side, the matching native property is assigned from the Forms value, and the name
 * is then passed on to the base mediator.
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
	internal partial class HeaderMediator<TElement, TNative> : DefinitionBaseMediator<TElement, TNative>
		where TElement : Header
		where TNative : Native.Header
	{
		internal HeaderMediator(TNative native) : base(native)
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
				case "SortIndicatorColor":
					// Colors are converted with ConvertInternal and then Convert before
					// assignment. The native-to-Forms direction, used in other mediators here,
					// chains the two calls in reverse.
					this.NativeElement.SortIndicatorColor = this.XamarinFormElement.SortIndicatorColor.ConvertInternal().Convert();
					break;
				case "SortIndicatorStyle":
					this.NativeElement.SortIndicatorStyle = this.XamarinFormElement.SortIndicatorStyle;
					break;
			}
			// Runs for every name, matched or not, so base-level properties still sync. The text
			// and template header mediators reach this method through their own base call.
			base.OnElementPropertyChanged(propertyName);
		}
	}
}

/*
 * Text header mediator. Padding, sort-indicator color and style sync through HeaderMediator; text
 * headers add nothing further.
 */
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.Core;
using Native = Infragistics.Controls.Grids;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Grids
{
	internal partial class TextHeaderMediator<TElement, TNative> : HeaderMediator<TElement, TNative>
		where TElement : TextHeader
		where TNative : Native.TextHeader
	{
		internal TextHeaderMediator(TNative native) : base(native)
		{
		}

		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// All text-header changes take the HeaderMediator switch.
			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}
	}
}

/*
 * Connects a Xamarin.Forms HeaderSeparator to its native counterpart. The separator adds no
 * properties of its own, so each override only forwards element changes and property names, in
 * both directions, to DefinitionBaseMediator.
 */
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.Core;
using Native = Infragistics.Controls.Grids;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Grids
{
	internal partial class HeaderSeparatorMediator<TElement, TNative> : DefinitionBaseMediator<TElement, TNative>
		where TElement : HeaderSeparator
		where TNative : Native.HeaderSeparator
	{
		internal HeaderSeparatorMediator(TNative native) : base(native)
		{
		}

		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}
	}
}

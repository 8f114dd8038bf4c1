/*
 * Mediates between a Forms SectionFooter and the native section footer. Nothing footer-specific is
 * synced; each hook calls DefinitionBaseMediator.
 */
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.Core;
using Native = Infragistics.Controls.Grids;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Grids
{
	internal partial class SectionFooterMediator<TElement, TNative> : DefinitionBaseMediator<TElement, TNative>
		where TElement : SectionFooter
		where TNative : Native.SectionFooter
	{
		internal SectionFooterMediator(TNative native) : base(native)
		{
		}

		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// Footer property changes are handled only by the base class.
			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}
	}
}

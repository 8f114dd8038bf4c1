/*
 * Binds a Forms PinnedAreaSeparator to the native separator. Every override defers straight to
 * DefinitionBaseMediator, since this type syncs no properties of its own.
 */
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.Core;
using Native = Infragistics.Controls.Grids;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Grids
{
	internal partial class PinnedAreaSeparatorMediator<TElement, TNative> : DefinitionBaseMediator<TElement, TNative>
		where TElement : PinnedAreaSeparator
		where TNative : Native.PinnedAreaSeparator
	{
		internal PinnedAreaSeparatorMediator(TNative native) : base(native)
		{
		}

		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// No pinned-separator property is copied here; the base decides what, if anything, the
			// name affects.
			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}
	}
}

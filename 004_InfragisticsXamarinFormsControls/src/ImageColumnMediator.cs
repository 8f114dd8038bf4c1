/*
 * Extends the column mediator for image columns. ImageResourceType and ImageStretchOption are
 * copied onto the native image column, without conversion, when they change on the Forms side;
 * every other name goes to ColumnMediator.
 */
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.Core;
using Native = Infragistics.Controls.Grids;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Grids
{
	internal partial class ImageColumnMediator<TElement, TNative> : ColumnMediator<TElement, TNative>
		where TElement : ImageColumn
		where TNative : Native.ImageColumn
	{
		internal ImageColumnMediator(TNative native) : base(native)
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
				case "ImageResourceType":
					this.NativeElement.ImageResourceType = this.XamarinFormElement.ImageResourceType;
					break;
				case "ImageStretchOption":
					this.NativeElement.ImageStretchOption = this.XamarinFormElement.ImageStretchOption;
					break;
				
			}
			base.OnElementPropertyChanged(propertyName);
		}


		/// <summary>
		/// Native-side changes are left to ColumnMediator; image columns report nothing back of
		/// their own here.
		/// </summary>
		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}
	}
}

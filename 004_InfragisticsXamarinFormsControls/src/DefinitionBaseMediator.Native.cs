using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Grids
{
	internal partial class DefinitionBaseMediator<TElement, TNative>
	{
		/// <summary>
		/// Copies a font change made on the native definition back to the element. Family, size
		/// and style map to the one internal name FontInfo, so a change pushed from the element
		/// that makes the native side raise another of the three is not copied back. An empty
		/// name (sent after attaching) copies nothing: the element's values were just pushed.
		/// </summary>
		internal virtual void OnNativePropertyChanged(string propertyName)
		{
			switch (propertyName)
			{
				case nameof(Infragistics.Controls.Grids.DefinitionBase.FontFamily):
					this.XamarinFormElement.FontFamily = this.NativeElement.FontFamily;
					break;
				case nameof(Infragistics.Controls.Grids.DefinitionBase.FontSize):
					this.XamarinFormElement.FontSize = this.NativeElement.FontSize;
					break;
				case nameof(Infragistics.Controls.Grids.DefinitionBase.FontStyle):
					this.XamarinFormElement.FontAttributes = PlatformAPIConverter.ToFontAttributes(this.NativeElement.FontStyle);
					break;
			}
		}
	}
}

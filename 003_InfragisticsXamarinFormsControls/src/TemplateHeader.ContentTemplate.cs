namespace Infragistics.XamarinForms.Controls.Grids
{
	public partial class TemplateHeader
	{

		/// <summary>
		/// Identifies the <see cref="ContentTemplate"/> bindable property.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty ContentTemplateProperty = Xamarin.Forms.BindableProperty.Create("ContentTemplate", typeof(Xamarin.Forms.DataTemplate), typeof(TemplateHeader), null, Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((TemplateHeader)o).MarkHasValue("ContentTemplate"); return true; }, null, null, null, null);
 		/// <summary>
		/// A DataTemplate that is used to create the cells.
		/// </summary>
		public Xamarin.Forms.DataTemplate ContentTemplate
		{
			get	{ return (Xamarin.Forms.DataTemplate)base.GetValue(ContentTemplateProperty); }
            // The validate callback records that ContentTemplate was explicitly set and always
            // returns true, so no value, including null, is rejected.
            set { base.SetValue(ContentTemplateProperty, value); }
		}
	}
}

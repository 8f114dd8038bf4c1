namespace Infragistics.XamarinForms.Controls.Grids
{
	public partial class TemplateColumn
	{

		/// <summary>
		/// Identifies the <see cref="ContentTemplate"/> bindable property.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty ContentTemplateProperty = Xamarin.Forms.BindableProperty.Create("ContentTemplate", typeof(Xamarin.Forms.DataTemplate), typeof(TemplateColumn), null, Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((TemplateColumn)o).MarkHasValue("ContentTemplate"); return true; }, null, null, null, null);
 		/// <summary>
		/// A DataTemplate that is used to create the cells.
		/// </summary>
		public Xamarin.Forms.DataTemplate ContentTemplate
		{
			get	{ return (Xamarin.Forms.DataTemplate)base.GetValue(ContentTemplateProperty); }
            // The validate callback marks ContentTemplate as set and always returns true, so any
            // template or null is accepted.
            set { base.SetValue(ContentTemplateProperty, value); }
		}
	}
}

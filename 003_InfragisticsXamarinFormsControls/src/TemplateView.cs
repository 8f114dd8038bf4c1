using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// The view a template cell shows: the content made from the cell's template, and the
    /// template it was made from, so the content is made again only when the template changes.
    /// </summary>
    internal class TemplateView : ContentView
    {
        public DataTemplate CurrentTemplate { get; set; }
    }
}

using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// Column showing each cell's value as text, formatted with FormatString when one is set.
    /// </summary>
    public class TextColumn : Column
    {
        public static readonly BindableProperty FormatStringProperty =
            BindableProperty.Create(nameof(FormatString), typeof(string), typeof(TextColumn), null, BindingMode.OneWay, (o, v) =>
            {
                ((TextColumn)o).MarkHasValue(nameof(FormatString));
                return true;
            });

        static TextColumn()
        {
            DataGridXfRendererExternalObjectRegistration.Init();
        }

        public TextColumn()
            : base()
        {
        }

        /// <summary>
        /// Gets or sets the composite format string for the value, such as "{0:N2}".
        /// </summary>
        public string FormatString
        {
            get { return (string)GetValue(FormatStringProperty); }
            set { SetValue(FormatStringProperty, value); }
        }
    }
}

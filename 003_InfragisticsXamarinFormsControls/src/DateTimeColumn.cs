using Infragistics.XamarinForms.Controls;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// Column showing date and time values, in the DateTimeFormat unless a FormatString is set.
    /// </summary>
    public class DateTimeColumn : Column
    {
        public static readonly BindableProperty DateTimeFormatProperty =
            BindableProperty.Create(nameof(DateTimeFormat), typeof(DateTimeFormats), typeof(DateTimeColumn), DateTimeFormats.DateShort, BindingMode.OneWay, (o, v) =>
            {
                ((DateTimeColumn)o).MarkHasValue(nameof(DateTimeFormat));
                return true;
            });

        public static readonly BindableProperty FormatStringProperty =
            BindableProperty.Create(nameof(FormatString), typeof(string), typeof(DateTimeColumn), null, BindingMode.OneWay, (o, v) =>
            {
                ((DateTimeColumn)o).MarkHasValue(nameof(FormatString));
                return true;
            });

        static DateTimeColumn()
        {
            DataGridXfRendererExternalObjectRegistration.Init();
        }

        public DateTimeColumn()
            : base()
        {
        }

        /// <summary>
        /// Gets or sets which of the standard date and time formats the cells use.
        /// </summary>
        public DateTimeFormats DateTimeFormat
        {
            get { return (DateTimeFormats)GetValue(DateTimeFormatProperty); }
            set { SetValue(DateTimeFormatProperty, value); }
        }

        /// <summary>
        /// Gets or sets a composite format string that replaces the DateTimeFormat.
        /// </summary>
        public string FormatString
        {
            get { return (string)GetValue(FormatStringProperty); }
            set { SetValue(FormatStringProperty, value); }
        }
    }
}

using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// Column showing numeric values, formatted by its digit, prefix and suffix settings or by
    /// FormatString.
    /// </summary>
    public class NumericColumn : Column
    {
        public static readonly BindableProperty FormatStringProperty =
            BindableProperty.Create(nameof(FormatString), typeof(string), typeof(NumericColumn), null, BindingMode.OneWay, (o, v) =>
            {
                ((NumericColumn)o).MarkHasValue(nameof(FormatString));
                return true;
            });

        public static readonly BindableProperty MaxFractionDigitsProperty =
            BindableProperty.Create(nameof(MaxFractionDigits), typeof(int), typeof(NumericColumn), -1, BindingMode.OneWay, (o, v) =>
            {
                ((NumericColumn)o).MarkHasValue(nameof(MaxFractionDigits));
                return true;
            });

        public static readonly BindableProperty MinFractionDigitsProperty =
            BindableProperty.Create(nameof(MinFractionDigits), typeof(int), typeof(NumericColumn), -1, BindingMode.OneWay, (o, v) =>
            {
                ((NumericColumn)o).MarkHasValue(nameof(MinFractionDigits));
                return true;
            });

        public static readonly BindableProperty MinIntegerDigitsProperty =
            BindableProperty.Create(nameof(MinIntegerDigits), typeof(int), typeof(NumericColumn), -1, BindingMode.OneWay, (o, v) =>
            {
                ((NumericColumn)o).MarkHasValue(nameof(MinIntegerDigits));
                return true;
            });

        public static readonly BindableProperty NegativePrefixProperty =
            BindableProperty.Create(nameof(NegativePrefix), typeof(string), typeof(NumericColumn), "-", BindingMode.OneWay, (o, v) =>
            {
                ((NumericColumn)o).MarkHasValue(nameof(NegativePrefix));
                return true;
            });

        public static readonly BindableProperty NegativeSuffixProperty =
            BindableProperty.Create(nameof(NegativeSuffix), typeof(string), typeof(NumericColumn), null, BindingMode.OneWay, (o, v) =>
            {
                ((NumericColumn)o).MarkHasValue(nameof(NegativeSuffix));
                return true;
            });

        public static readonly BindableProperty PositivePrefixProperty =
            BindableProperty.Create(nameof(PositivePrefix), typeof(string), typeof(NumericColumn), null, BindingMode.OneWay, (o, v) =>
            {
                ((NumericColumn)o).MarkHasValue(nameof(PositivePrefix));
                return true;
            });

        public static readonly BindableProperty PositiveSuffixProperty =
            BindableProperty.Create(nameof(PositiveSuffix), typeof(string), typeof(NumericColumn), null, BindingMode.OneWay, (o, v) =>
            {
                ((NumericColumn)o).MarkHasValue(nameof(PositiveSuffix));
                return true;
            });

        public static readonly BindableProperty ShowGroupingSeparatorProperty =
            BindableProperty.Create(nameof(ShowGroupingSeparator), typeof(bool), typeof(NumericColumn), false, BindingMode.OneWay, (o, v) =>
            {
                ((NumericColumn)o).MarkHasValue(nameof(ShowGroupingSeparator));
                return true;
            });

        static NumericColumn()
        {
            DataGridXfRendererExternalObjectRegistration.Init();
        }

        public NumericColumn()
            : base()
        {
        }

        /// <summary>
        /// Gets or sets the composite format string that replaces the digit settings.
        /// </summary>
        public string FormatString
        {
            get { return (string)GetValue(FormatStringProperty); }
            set { SetValue(FormatStringProperty, value); }
        }

        /// <summary>
        /// Gets or sets the most digits after the decimal point (-1: no limit).
        /// </summary>
        public int MaxFractionDigits
        {
            get { return (int)GetValue(MaxFractionDigitsProperty); }
            set { SetValue(MaxFractionDigitsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the fewest digits after the decimal point (-1: none required).
        /// </summary>
        public int MinFractionDigits
        {
            get { return (int)GetValue(MinFractionDigitsProperty); }
            set { SetValue(MinFractionDigitsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the fewest digits before the decimal point (-1: none required).
        /// </summary>
        public int MinIntegerDigits
        {
            get { return (int)GetValue(MinIntegerDigitsProperty); }
            set { SetValue(MinIntegerDigitsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text before a negative value.
        /// </summary>
        public string NegativePrefix
        {
            get { return (string)GetValue(NegativePrefixProperty); }
            set { SetValue(NegativePrefixProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text after a negative value.
        /// </summary>
        public string NegativeSuffix
        {
            get { return (string)GetValue(NegativeSuffixProperty); }
            set { SetValue(NegativeSuffixProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text before a positive value.
        /// </summary>
        public string PositivePrefix
        {
            get { return (string)GetValue(PositivePrefixProperty); }
            set { SetValue(PositivePrefixProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text after a positive value.
        /// </summary>
        public string PositiveSuffix
        {
            get { return (string)GetValue(PositiveSuffixProperty); }
            set { SetValue(PositiveSuffixProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether thousands are separated.
        /// </summary>
        public bool ShowGroupingSeparator
        {
            get { return (bool)GetValue(ShowGroupingSeparatorProperty); }
            set { SetValue(ShowGroupingSeparatorProperty, value); }
        }
    }
}

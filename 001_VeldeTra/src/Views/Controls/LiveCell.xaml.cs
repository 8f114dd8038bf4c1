/*
 * Declares the bindable properties of a reading cell whose layout InitializeComponent builds from
 * the compiled XAML. Each public property is a thin wrapper over a static BindableProperty, so
 * values set in markup, by data binding or in code all pass through GetValue and SetValue and
 * raise the change notifications that bindings listen to. The class holds no other state and has
 * no logic of its own.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VeldeTra.Views.Controls
{
    /// <summary>
    /// One reading in the ReadingBorder frame: title, value with units, peak, average and a reset
    /// button; with IsGauge a radial gauge from MinValue to MaxValue, coloured from WarningMinValue
    /// and AlarmMinValue on.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LiveCell : ContentView
    {
        /// <summary>
        /// Text properties have no default, so they read null until they are set or bound.
        /// </summary>
        public static readonly BindableProperty TitleTextProperty = BindableProperty.Create(nameof(TitleText), typeof(string), typeof(LiveCell));
        /// <summary>
        /// Defaults to false, so each cell has to turn the gauge on itself.
        /// </summary>
        public static readonly BindableProperty IsGaugeProperty = BindableProperty.Create(nameof(IsGauge), typeof(bool), typeof(LiveCell), false);
        public static readonly BindableProperty ValueTextProperty = BindableProperty.Create(nameof(ValueText), typeof(string), typeof(LiveCell));
        public static readonly BindableProperty UnitTextProperty = BindableProperty.Create(nameof(UnitText), typeof(string), typeof(LiveCell));
        public static readonly BindableProperty PeakTextProperty = BindableProperty.Create(nameof(PeakText), typeof(string), typeof(LiveCell));
        public static readonly BindableProperty AvgTextProperty = BindableProperty.Create(nameof(AvgText), typeof(string), typeof(LiveCell));
        /// <summary>
        /// The defaults are written 0.0, not 0, because the getters unbox with (double) and a boxed
        /// int would throw InvalidCastException there. With MinValue and MaxValue both left at 0
        /// the gauge range is empty, so both need setting.
        /// </summary>
        public static readonly BindableProperty MaxValueProperty = BindableProperty.Create(nameof(MaxValue), typeof(double), typeof(LiveCell), 0.0);
        public static readonly BindableProperty MinValueProperty = BindableProperty.Create(nameof(MinValue), typeof(double), typeof(LiveCell), 0.0);
        public static readonly BindableProperty AlarmMinValueProperty = BindableProperty.Create(nameof(AlarmMinValue), typeof(double), typeof(LiveCell), 0.0);
        public static readonly BindableProperty WarningMinValueProperty = BindableProperty.Create(nameof(WarningMinValue), typeof(double), typeof(LiveCell), 0.0);
        /// <summary>
        /// Color.Default leaves the background to the platform until a colour is set.
        /// </summary>
        public static readonly BindableProperty CellBackgroundColorProperty = BindableProperty.Create(nameof(CellBackgroundColor), typeof(Color), typeof(LiveCell), Color.Default);
        /// <summary>
        /// Null until it is set or bound.
        /// </summary>
        public static readonly BindableProperty ResetCommandProperty = BindableProperty.Create(nameof(ResetCommand), typeof(ICommand), typeof(LiveCell));

        public LiveCell()
        {
            // Builds the child views from the compiled XAML, and it must run before anything
            // touches them.
            InitializeComponent();
        }

        /// <summary>
        /// Each getter casts the stored object straight to the declared type, so every property's
        /// default must already be of that type.
        /// </summary>
        public string TitleText { get => (string)GetValue(TitleTextProperty); set => SetValue(TitleTextProperty, value); }
        public bool IsGauge { get => (bool)GetValue(IsGaugeProperty); set => SetValue(IsGaugeProperty, value); }
        public string ValueText { get => (string)GetValue(ValueTextProperty); set => SetValue(ValueTextProperty, value); }
        public string UnitText { get => (string)GetValue(UnitTextProperty); set => SetValue(UnitTextProperty, value); }
        public string PeakText { get => (string)GetValue(PeakTextProperty); set => SetValue(PeakTextProperty, value); }
        public string AvgText { get => (string)GetValue(AvgTextProperty); set => SetValue(AvgTextProperty, value); }
        public double MaxValue { get => (double)GetValue(MaxValueProperty); set => SetValue(MaxValueProperty, value); }
        public double MinValue { get => (double)GetValue(MinValueProperty); set => SetValue(MinValueProperty, value); }
        public double AlarmMinValue { get => (double)GetValue(AlarmMinValueProperty); set => SetValue(AlarmMinValueProperty, value); }
        public double WarningMinValue { get => (double)GetValue(WarningMinValueProperty); set => SetValue(WarningMinValueProperty, value); }
        public Color CellBackgroundColor { get => (Color)GetValue(CellBackgroundColorProperty); set => SetValue(CellBackgroundColorProperty, value); }
        public ICommand ResetCommand { get => (ICommand)GetValue(ResetCommandProperty); set => SetValue(ResetCommandProperty, value); }
    }
}

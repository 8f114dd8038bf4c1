// Stand-in for the maker's radial gauge: it holds its scale, its value and its coloured ranges, and draws nothing.
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Gauges
{
    public class XamRadialGauge : View
    {
        public static readonly BindableProperty MinimumValueProperty = BindableProperty.Create(nameof(MinimumValue), typeof(double), typeof(XamRadialGauge), 0.0);
        public static readonly BindableProperty MaximumValueProperty = BindableProperty.Create(nameof(MaximumValue), typeof(double), typeof(XamRadialGauge), 100.0);
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double), typeof(XamRadialGauge), 0.0);

        public double MinimumValue { get => (double)GetValue(MinimumValueProperty); set => SetValue(MinimumValueProperty, value); }
        public double MaximumValue { get => (double)GetValue(MaximumValueProperty); set => SetValue(MaximumValueProperty, value); }
        public double Value { get => (double)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }

        /// <summary>The coloured bands of the scale.</summary>
        public ObservableCollection<RadialGaugeRange> Ranges { get; } = new ObservableCollection<RadialGaugeRange>();
    }

    /// <summary>A band of the scale from StartValue to EndValue, in one colour.</summary>
    public class RadialGaugeRange : BindableObject
    {
        public static readonly BindableProperty StartValueProperty = BindableProperty.Create(nameof(StartValue), typeof(double), typeof(RadialGaugeRange), 0.0);
        public static readonly BindableProperty EndValueProperty = BindableProperty.Create(nameof(EndValue), typeof(double), typeof(RadialGaugeRange), 0.0);
        public static readonly BindableProperty BrushProperty = BindableProperty.Create(nameof(Brush), typeof(Color), typeof(RadialGaugeRange), Color.Default);

        public double StartValue { get => (double)GetValue(StartValueProperty); set => SetValue(StartValueProperty, value); }
        public double EndValue { get => (double)GetValue(EndValueProperty); set => SetValue(EndValueProperty, value); }
        public Color Brush { get => (Color)GetValue(BrushProperty); set => SetValue(BrushProperty, value); }
    }
}

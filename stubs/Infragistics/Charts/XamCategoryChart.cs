// Stand-in for the maker's category chart: it holds its items and the settings given to it, and draws nothing.
using System.Collections;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
    public enum CategoryChartType
    {
        Column
    }

    public class XamCategoryChart : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(XamCategoryChart));
        public static readonly BindableProperty ChartTypeProperty = BindableProperty.Create(nameof(ChartType), typeof(CategoryChartType), typeof(XamCategoryChart), CategoryChartType.Column);
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(XamCategoryChart));
        public static readonly BindableProperty TitleFontSizeProperty = BindableProperty.Create(nameof(TitleFontSize), typeof(double), typeof(XamCategoryChart), 0.0);
        public static readonly BindableProperty TitleTextColorProperty = BindableProperty.Create(nameof(TitleTextColor), typeof(Color), typeof(XamCategoryChart), Color.Default);
        public static readonly BindableProperty BrushesProperty = BindableProperty.Create(nameof(Brushes), typeof(Color), typeof(XamCategoryChart), Color.Default);
        public static readonly BindableProperty OutlinesProperty = BindableProperty.Create(nameof(Outlines), typeof(Color), typeof(XamCategoryChart), Color.Default);
        public static readonly BindableProperty MarkerOutlinesProperty = BindableProperty.Create(nameof(MarkerOutlines), typeof(Color), typeof(XamCategoryChart), Color.Default);
        public static readonly BindableProperty IsHorizontalZoomEnabledProperty = BindableProperty.Create(nameof(IsHorizontalZoomEnabled), typeof(bool), typeof(XamCategoryChart), true);
        public static readonly BindableProperty IsVerticalZoomEnabledProperty = BindableProperty.Create(nameof(IsVerticalZoomEnabled), typeof(bool), typeof(XamCategoryChart), true);
        public static readonly BindableProperty XAxisLabelProperty = BindableProperty.Create(nameof(XAxisLabel), typeof(string), typeof(XamCategoryChart));
        public static readonly BindableProperty XAxisLabelFontSizeProperty = BindableProperty.Create(nameof(XAxisLabelFontSize), typeof(double), typeof(XamCategoryChart), 0.0);
        public static readonly BindableProperty XAxisLabelTextColorProperty = BindableProperty.Create(nameof(XAxisLabelTextColor), typeof(Color), typeof(XamCategoryChart), Color.Default);
        public static readonly BindableProperty YAxisTitleProperty = BindableProperty.Create(nameof(YAxisTitle), typeof(string), typeof(XamCategoryChart));
        public static readonly BindableProperty YAxisTitleTextColorProperty = BindableProperty.Create(nameof(YAxisTitleTextColor), typeof(Color), typeof(XamCategoryChart), Color.Default);
        public static readonly BindableProperty YAxisLabelTextColorProperty = BindableProperty.Create(nameof(YAxisLabelTextColor), typeof(Color), typeof(XamCategoryChart), Color.Default);
        public static readonly BindableProperty YAxisMinimumValueProperty = BindableProperty.Create(nameof(YAxisMinimumValue), typeof(double), typeof(XamCategoryChart), double.NaN);
        public static readonly BindableProperty YAxisMaximumValueProperty = BindableProperty.Create(nameof(YAxisMaximumValue), typeof(double), typeof(XamCategoryChart), double.NaN);
        public static readonly BindableProperty YAxisIntervalProperty = BindableProperty.Create(nameof(YAxisInterval), typeof(double), typeof(XamCategoryChart), double.NaN);

        /// <summary>The items shown, one category each.</summary>
        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public CategoryChartType ChartType { get => (CategoryChartType)GetValue(ChartTypeProperty); set => SetValue(ChartTypeProperty, value); }
        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public double TitleFontSize { get => (double)GetValue(TitleFontSizeProperty); set => SetValue(TitleFontSizeProperty, value); }
        public Color TitleTextColor { get => (Color)GetValue(TitleTextColorProperty); set => SetValue(TitleTextColorProperty, value); }
        public Color Brushes { get => (Color)GetValue(BrushesProperty); set => SetValue(BrushesProperty, value); }
        public Color Outlines { get => (Color)GetValue(OutlinesProperty); set => SetValue(OutlinesProperty, value); }
        public Color MarkerOutlines { get => (Color)GetValue(MarkerOutlinesProperty); set => SetValue(MarkerOutlinesProperty, value); }
        public bool IsHorizontalZoomEnabled { get => (bool)GetValue(IsHorizontalZoomEnabledProperty); set => SetValue(IsHorizontalZoomEnabledProperty, value); }
        public bool IsVerticalZoomEnabled { get => (bool)GetValue(IsVerticalZoomEnabledProperty); set => SetValue(IsVerticalZoomEnabledProperty, value); }
        public string XAxisLabel { get => (string)GetValue(XAxisLabelProperty); set => SetValue(XAxisLabelProperty, value); }
        public double XAxisLabelFontSize { get => (double)GetValue(XAxisLabelFontSizeProperty); set => SetValue(XAxisLabelFontSizeProperty, value); }
        public Color XAxisLabelTextColor { get => (Color)GetValue(XAxisLabelTextColorProperty); set => SetValue(XAxisLabelTextColorProperty, value); }
        public string YAxisTitle { get => (string)GetValue(YAxisTitleProperty); set => SetValue(YAxisTitleProperty, value); }
        public Color YAxisTitleTextColor { get => (Color)GetValue(YAxisTitleTextColorProperty); set => SetValue(YAxisTitleTextColorProperty, value); }
        public Color YAxisLabelTextColor { get => (Color)GetValue(YAxisLabelTextColorProperty); set => SetValue(YAxisLabelTextColorProperty, value); }
        public double YAxisMinimumValue { get => (double)GetValue(YAxisMinimumValueProperty); set => SetValue(YAxisMinimumValueProperty, value); }
        public double YAxisMaximumValue { get => (double)GetValue(YAxisMaximumValueProperty); set => SetValue(YAxisMaximumValueProperty, value); }
        public double YAxisInterval { get => (double)GetValue(YAxisIntervalProperty); set => SetValue(YAxisIntervalProperty, value); }
    }
}

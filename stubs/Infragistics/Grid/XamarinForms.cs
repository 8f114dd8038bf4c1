// Stand-in for the maker's Xamarin.Forms runtime: the brush, the base classes of its elements and views, and the converters between Xamarin.Forms, engine and Android values.
using System.Collections.Generic;
using Xamarin.Forms;

namespace Infragistics.XamarinForms
{
    /// <summary>A solid colour brush; XAML gives it as a colour ("Black", "#37474f").</summary>
    [TypeConverter(typeof(BrushConverter))]
    public class Brush
    {
        public Color Color { get; set; }
    }

    public class BrushConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            return new Brush { Color = (Color)new ColorTypeConverter().ConvertFromInvariantString(value) };
        }
    }
}

namespace Infragistics.XamarinForms.Controls
{
    /// <summary>
    /// Base of the maker's Xamarin.Forms elements: it records which properties were set (so only
    /// those are copied to the native side), and holds the native object it is paired with.
    /// </summary>
    public abstract class ElementBase : Element
    {
        readonly List<string> propertiesWithValues = new List<string>();

        public object ConcreteObject { get; set; }

        public void MarkHasValue(string propertyName)
        {
            if (!propertiesWithValues.Contains(propertyName))
                propertiesWithValues.Add(propertyName);
        }

        public IEnumerable<string> GetPropertiesWithValues() => propertiesWithValues;
    }

    /// <summary>The same for the maker's Xamarin.Forms views.</summary>
    public abstract class ViewBase : View
    {
        readonly List<string> propertiesWithValues = new List<string>();

        public object ConcreteObject { get; set; }

        public void MarkHasValue(string propertyName)
        {
            if (!propertiesWithValues.Contains(propertyName))
                propertiesWithValues.Add(propertyName);
        }

        public IEnumerable<string> GetPropertiesWithValues() => propertiesWithValues;
    }

    /// <summary>Device pixels and Xamarin.Forms units, at the screen's scaling factor.</summary>
    public static class DeviceUtils
    {
        static double Scale => Device.Info?.ScalingFactor ?? 1.0;

        public static double ToPixelUnits(double value) => value * Scale;

        public static double FromPixelUnits(double value) => value / Scale;
    }

    /// <summary>A renderer that shows its native control.</summary>
    public interface IControlRenderer
    {
        object Control { get; }
    }

    /// <summary>Xamarin.Forms values to the engine's values and back.</summary>
    public static class XFAPIConverter
    {
        public static double ToPixelUnits(double value) => DeviceUtils.ToPixelUnits(value);

        public static double FromPixelUnits(double value) => DeviceUtils.FromPixelUnits(value);

        public static Infragistics.Portable.Brush ConvertInternal(this Infragistics.XamarinForms.Brush brush)
        {
            if (brush == null)
                return null;
            var c = brush.Color;
            return new Infragistics.Portable.Brush((byte)(c.A * 255), (byte)(c.R * 255), (byte)(c.G * 255), (byte)(c.B * 255));
        }

        public static Infragistics.XamarinForms.Brush ConvertInternal(this Infragistics.Portable.Brush brush)
        {
            return brush == null ? null : new Infragistics.XamarinForms.Brush { Color = Color.FromRgba(brush.R, brush.G, brush.B, brush.A) };
        }

        public static Infragistics.Portable.Thickness ConvertInternal(Thickness value)
        {
            return new Infragistics.Portable.Thickness(value.Left, value.Top, value.Right, value.Bottom);
        }

        public static Rectangle ConvertInternal(Infragistics.Portable.Rect value)
        {
            return new Rectangle(value.Left, value.Top, value.Width, value.Height);
        }

        public static FontAttributes GetFontAttributes(Infragistics.Portable.FontInfo font, FontAttributes defaultValue)
        {
            if (font == null)
                return defaultValue;
            return (font.IsBold ? FontAttributes.Bold : FontAttributes.None) | (font.IsItalic ? FontAttributes.Italic : FontAttributes.None);
        }

        public static string GetFontFamily(Infragistics.Portable.FontInfo font, string defaultValue) => font?.FontFamily ?? defaultValue;

        public static double GetFontSize(Infragistics.Portable.FontInfo font, double defaultValue) => font?.FontSize ?? defaultValue;

        public static Infragistics.Portable.FontInfo SetFontAttributes(Infragistics.Portable.FontInfo font, FontAttributes value, string defaultFamily, double defaultSize)
        {
            return Font(GetFontFamily(font, defaultFamily), GetFontSize(font, defaultSize), value);
        }

        public static Infragistics.Portable.FontInfo SetFontFamily(Infragistics.Portable.FontInfo font, string value, double defaultSize, FontAttributes defaultAttributes)
        {
            return Font(value, GetFontSize(font, defaultSize), GetFontAttributes(font, defaultAttributes));
        }

        public static Infragistics.Portable.FontInfo SetFontSize(Infragistics.Portable.FontInfo font, double value, string defaultFamily, FontAttributes defaultAttributes)
        {
            return Font(GetFontFamily(font, defaultFamily), value, GetFontAttributes(font, defaultAttributes));
        }

        static Infragistics.Portable.FontInfo Font(string family, double size, FontAttributes attributes)
        {
            return new Infragistics.Portable.FontInfo
            {
                FontFamily = family,
                FontSize = size,
                IsBold = (attributes & FontAttributes.Bold) != 0,
                IsItalic = (attributes & FontAttributes.Italic) != 0
            };
        }
    }

    /// <summary>Xamarin.Forms values to Android values and back.</summary>
    public static class PlatformAPIConverter
    {
        public static Android.Graphics.TypefaceStyle ToTypefaceStyle(FontAttributes attributes)
        {
            var bold = (attributes & FontAttributes.Bold) != 0;
            var italic = (attributes & FontAttributes.Italic) != 0;
            return bold && italic ? Android.Graphics.TypefaceStyle.BoldItalic
                : bold ? Android.Graphics.TypefaceStyle.Bold
                : italic ? Android.Graphics.TypefaceStyle.Italic
                : Android.Graphics.TypefaceStyle.Normal;
        }

        public static FontAttributes ToFontAttributes(Android.Graphics.TypefaceStyle style)
        {
            return (style == Android.Graphics.TypefaceStyle.Bold || style == Android.Graphics.TypefaceStyle.BoldItalic ? FontAttributes.Bold : FontAttributes.None)
                | (style == Android.Graphics.TypefaceStyle.Italic || style == Android.Graphics.TypefaceStyle.BoldItalic ? FontAttributes.Italic : FontAttributes.None);
        }
    }
}

namespace Infragistics.Portable
{
    /// <summary>The engine's colour brush.</summary>
    public class Brush
    {
        public Brush(byte a, byte r, byte g, byte b)
        {
            A = a;
            R = r;
            G = g;
            B = b;
        }

        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
    }

    public static class FontUtil
    {
        /// <summary>The font cells use when none is set.</summary>
        public static FontInfo GetDefaultFont() => new FontInfo { FontFamily = "Verdana", FontSize = 13 };
    }

    public class FontInfo
    {
        public string FontFamily { get; set; }
        public double FontSize { get; set; }
        public bool IsBold { get; set; }
        public bool IsItalic { get; set; }
    }

    public struct Thickness
    {
        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; }
        public double Top { get; }
        public double Right { get; }
        public double Bottom { get; }
    }

    public struct Rect
    {
        public Rect(double left, double top, double width, double height)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        public double Left { get; }
        public double Top { get; }
        public double Width { get; }
        public double Height { get; }
    }
}

namespace Infragistics.Core
{
    /// <summary>The engine's values to Android values and back.</summary>
    public static class APIConverter
    {
        public static Infragistics.Controls.Grids.NativeBrush Convert(this Infragistics.Portable.Brush brush)
        {
            return brush == null ? null : new Infragistics.Controls.Grids.NativeBrush(new Android.Graphics.Color(brush.R, brush.G, brush.B, brush.A));
        }

        public static Infragistics.Portable.Brush Convert(this Infragistics.Controls.Grids.NativeBrush brush)
        {
            return brush == null ? null : new Infragistics.Portable.Brush(brush.Color.A, brush.Color.R, brush.Color.G, brush.Color.B);
        }

        public static Android.Graphics.Rect Convert(Infragistics.Portable.Thickness value)
        {
            return new Android.Graphics.Rect((int)value.Left, (int)value.Top, (int)value.Right, (int)value.Bottom);
        }

        public static Infragistics.Portable.Rect Convert(Android.Graphics.Rect value)
        {
            return value == null ? default(Infragistics.Portable.Rect) : new Infragistics.Portable.Rect(value.Left, value.Top, value.Right - value.Left, value.Bottom - value.Top);
        }
    }
}

namespace Infragistics.XamarinForms.Controls
{
    // The settings' kinds that the Xamarin.Forms grid, the engine and the native grid share.
    public enum CellContentHorizontalAlignment { Left, Center, Right, Stretch }
    public enum CellContentVerticalAlignment { Top, Center, Bottom, Stretch }
    public enum TextCellLineBreakMode { Ellipsis, NoWrap, WordWrap }
    public enum PinnedPositions { None, Left, Right }
    public enum ColumnSortDirection { None, Ascending, Descending }
    public enum SortIndicatorStyle { Unset, Standard, None }
    public enum ImageResourceType { Unspecified, LocalAsset, EmbeddedResource, Uri }
    public enum ImageStretchOptions { Uniform, Fill, None }
    public enum GridEasingFunctionType { Linear, Cubic, Exponential }
    public enum CellPropertyAnimationType { None, NumberValue, BrushValue, IntValue, DoubleValue }
    public enum DateTimeFormats { DateShort, DateLong, TimeShort, TimeLong, DateTimeShort, DateTimeLong }
    public enum GridActivationMode { None, Cell }
    public enum GridSelectionMode { None, SingleRow, MultipleRow, SingleCell, MultipleCell }
    public enum HeaderClickAction { None, SortByOneColumnOnly, SortByMultipleColumns, SortByOneColumnOnlyTriState, SortByMultipleColumnsTriState }
    public enum GroupHeaderDisplayMode { Split, Combined }
    public enum SummaryScope { Root, Sections, Both, None }
    public enum CellDataLoadedAnimationMode { Auto, None }
    public enum CellSelectionAnimationMode { Auto, None }
    public enum RowSelectionAnimationMode { Auto, None }
    public enum ColumnAddingAnimationMode { Auto, None }
    public enum ColumnExchangingAnimationMode { Auto, None }
    public enum ColumnHidingAnimationMode { Auto, None }
    public enum ColumnMovingAnimationMode { Auto, None }
    public enum ColumnPropertyUpdatingAnimationMode { Auto, None }
    public enum ColumnShowingAnimationMode { Auto, None }
}

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// Where group summaries show. The engine and the native grid use it as well, which is why it
    /// is here and not with the grid's own classes.
    /// </summary>
    public enum GroupSummaryDisplayMode { None, Cells, RowTop, RowBottom, List }
}

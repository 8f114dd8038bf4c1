using System;
using System.Globalization;

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// A type converter class that handles converting the ColumnConfiguration's Width property.
    /// </summary>
    public class ColumnWidthTypeConverter : Xamarin.Forms.TypeConverter
    {
        /// <summary>
        /// Determines whether the specified <paramref name="sourceType" /> can be converted to an instance of <see cref="ColumnWidth" />.
        /// </summary>
        /// <param name="sourceType">The <see cref="Type" /> to convert to a <see cref="ColumnWidth" />.</param>
        /// <returns>true if the specified type can be converted to a <see cref="ColumnWidth" />; otherwise, false.</returns>
        public override bool CanConvertFrom(Type sourceType)
        {
            return sourceType == typeof(string);
        }

        /// <summary>
        /// Converts the given string to a <see cref="ColumnWidth" /> object.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A <see cref="ColumnWidth" />.</returns>
        public override object ConvertFromInvariantString(string value)
        {
            if (value == null)
            {
                return new ColumnWidth();
            }

            value = value.Trim();
			var hasStar = value.Contains("*");
            if (hasStar || value.Contains("min=") || value.Contains("Min=") || value.Contains(","))
            {
                var colWidth = new ColumnWidth();
                colWidth.IsStarSized = hasStar;
                value = value.Replace(" ", "");
                value = value.Replace("min=", ",");
                value = value.Replace("Min=", ",");

                // Order matters: folding "*,," first keeps the minimum at index 1. For "2*
                // min=100", spaces go, "min=" becomes ",", and "2*,100" folds to "2*100", which
                // splits into "2" and "100".
                value = value.Replace("*,,", "*");
                value = value.Replace("*,", "*");
                // A fixed width with a minimum, "100,min=50", becomes "100,,50" and folds to
                // "100,50".
                value = value.Replace(",,", ",");

                var splitted = value.Split(new[] { '*', ',' });
                var first = splitted[0];
                if (first != null)
                {
                    first = first.Trim();
                }


                double val;
                // A bare "*" has no number before it and counts as one share.
                if (string.IsNullOrEmpty(first))
                {
                    val = 1;
                }
                else if (!double.TryParse(first, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out val))
                {
                    // An unreadable width discards the star and minimum and yields the default
                    // width.
                    return new ColumnWidth();
                }

                colWidth.Value = val;

                // drop the ">"
                if (splitted.Length > 1)
                {
                    var splitted2 = splitted[1];
                    if (splitted2 != null)
                    {
                        // A minimum that still fails to parse is ignored, and the width is kept.
                        splitted2 = splitted2.Replace(">", "");

                        double min;
                        var isMinParsed = double.TryParse(splitted2, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out min);
                        if (isMinParsed)
                        {
                            colWidth.MinimumWidth = min;
                        }
                    }
                }

                return colWidth;
            }

            // Only a plain number reaches here, such as "150", which gives a fixed width.
            var colWidth2 = new ColumnWidth();
            colWidth2.IsStarSized = false;
            double val2;
            if (!double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out val2))
            {
                return new ColumnWidth();
            }

            colWidth2.Value = val2;
            return colWidth2;
        }
    }
}

/*
 * Exposes a numeric cell's value and formatting settings to Xamarin.Forms by forwarding each
 * property to a NumericCellModel. The model is passed to the CellInfo base and reached through
 * Implementation, which casts the inherited _implementation field. No value is stored here, and no
 * rule is enforced between related properties. Any check that MinFractionDigits does not exceed
 * MaxFractionDigits, or any link between NumericValue, DecimalNumericValue and HasDecimalValue,
 * happens in the model, if anywhere. The constants give the string name of each property.
 */
using Xamarin.Forms;
using Infragistics.Collections;

namespace Infragistics.XamarinForms.Controls.Grids
{
    public class NumericCellInfo : CellInfo
    {
        public NumericCellInfo()
            : this( new Infragistics.Controls.Grid.Implementation.NumericCellModel() )
        {
        }

        /// <summary>
        /// The model given here is what Implementation casts back, so it must be a
        /// NumericCellModel.
        /// </summary>
        internal NumericCellInfo( Infragistics.Controls.Grid.Implementation.NumericCellModel impl )
            : base( impl )
        {
        }

        #region Implementation

        /// <summary>
        /// Forwarded as-is. Setting it does not change HasDecimalValue or NumericValue in this
        /// class, so any coupling between the three lives in the model.
        /// </summary>
        public decimal DecimalNumericValue
        {
            get
            {
                return this.Implementation.DecimalNumericValue;
            }
            set
            {
                this.Implementation.DecimalNumericValue = value;
            }
        }

        /// <summary>
        /// Forwarded unchanged; null or empty strings are passed to the model without a check here.
        /// </summary>
        public string FormatStringOverride
        {
            get
            {
                return this.Implementation.FormatStringOverride;
            }
            set
            {
                this.Implementation.FormatStringOverride = value;
            }
        }

        /// <summary>
        /// A plain forwarder that is independent, in this class, of DecimalNumericValue. A caller
        /// switching between the double and decimal values sets this flag through its own setter.
        /// </summary>
        public bool HasDecimalValue
        {
            get
            {
                return this.Implementation.HasDecimalValue;
            }
            set
            {
                this.Implementation.HasDecimalValue = value;
            }
        }

        /// <summary>
        /// Nothing here checks a negative value or that it is at least MinFractionDigits; the model
        /// receives the value unchanged.
        /// </summary>
        public int MaxFractionDigits
        {
            get
            {
                return this.Implementation.MaxFractionDigits;
            }
            set
            {
                this.Implementation.MaxFractionDigits = value;
            }
        }

        /// <summary>
        /// Like MaxFractionDigits, this is passed straight through with no range check in this
        /// class.
        /// </summary>
        public int MinFractionDigits
        {
            get
            {
                return this.Implementation.MinFractionDigits;
            }
            set
            {
                this.Implementation.MinFractionDigits = value;
            }
        }

        /// <summary>
        /// Forwarded as given; zero or negative values are not rejected here.
        /// </summary>
        public int MinIntegerDigits
        {
            get
            {
                return this.Implementation.MinIntegerDigits;
            }
            set
            {
                this.Implementation.MinIntegerDigits = value;
            }
        }

        /// <summary>
        /// The prefix and suffix pairs for negative and positive numbers are independent
        /// forwarders, and setting one leaves the others untouched.
        /// </summary>
        public string NegativePrefix
        {
            get
            {
                return this.Implementation.NegativePrefix;
            }
            set
            {
                this.Implementation.NegativePrefix = value;
            }
        }

        public string NegativeSuffix
        {
            get
            {
                return this.Implementation.NegativeSuffix;
            }
            set
            {
                this.Implementation.NegativeSuffix = value;
            }
        }

        /// <summary>
        /// This double value and DecimalNumericValue are separate model properties. Writing one
        /// here does not write the other.
        /// </summary>
        public double NumericValue
        {
            get
            {
                return this.Implementation.NumericValue;
            }
            set
            {
                this.Implementation.NumericValue = value;
            }
        }

        public string PositivePrefix
        {
            get
            {
                return this.Implementation.PositivePrefix;
            }
            set
            {
                this.Implementation.PositivePrefix = value;
            }
        }

        public string PositiveSuffix
        {
            get
            {
                return this.Implementation.PositiveSuffix;
            }
            set
            {
                this.Implementation.PositiveSuffix = value;
            }
        }

        /// <summary>
        /// A plain pass-through to the model's flag.
        /// </summary>
        public bool ShowGroupingSeparator
        {
            get
            {
                return this.Implementation.ShowGroupingSeparator;
            }
            set
            {
                this.Implementation.ShowGroupingSeparator = value;
            }
        }

        #endregion //Implementation

        #region Internal Methods

        /// <summary>
        /// Casts the inherited field on every access, and throws if it holds a model of another
        /// type.
        /// </summary>
        internal Infragistics.Controls.Grid.Implementation.NumericCellModel Implementation
        {
            get
            {
                return (Infragistics.Controls.Grid.Implementation.NumericCellModel)this._implementation;
            }
        }

        #endregion

        #region Nested Types

        #region PropertyNames

        /// <summary>
        /// Each constant equals its property's name; update the matching constant whenever a
        /// property is renamed.
        /// </summary>
        public const string DecimalNumericValuePropertyName = "DecimalNumericValue";
        public const string FormatStringOverridePropertyName = "FormatStringOverride";
        public const string HasDecimalValuePropertyName = "HasDecimalValue";
        public const string MaxFractionDigitsPropertyName = "MaxFractionDigits";
        public const string MinFractionDigitsPropertyName = "MinFractionDigits";
        public const string MinIntegerDigitsPropertyName = "MinIntegerDigits";
        public const string NegativePrefixPropertyName = "NegativePrefix";
        public const string NegativeSuffixPropertyName = "NegativeSuffix";
        public const string NumericValuePropertyName = "NumericValue";
        public const string PositivePrefixPropertyName = "PositivePrefix";
        public const string PositiveSuffixPropertyName = "PositiveSuffix";
        public const string ShowGroupingSeparatorPropertyName = "ShowGroupingSeparator";

        #endregion //PropertyNames

        #endregion //Nested Types
    }
}

using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// Column for image cells. ImageResourceType defaults to Unspecified and ImageStretchOption to
    /// Uniform.
    /// </summary>
    public class ImageColumn : Column
    {
        #region ImageResourceType

        /// <summary>
        /// Identifies the <see cref="ImageResourceType"/> XAML attached property.
        /// </summary>
        public static readonly BindableProperty ImageResourceTypeProperty =
             BindableProperty.Create( nameof( ImageResourceType ), typeof( ImageResourceType ), typeof( ImageColumn ), ImageResourceType.Unspecified, BindingMode.OneWay, ( o, v ) =>
             {
                 ((ImageColumn)o).MarkHasValue("ImageResourceType");
                 // Never rejects a value. The name passed to MarkHasValue must match the
                 // registered name.
                 return true;
             }  );

        /// <summary>
        /// Gets or set the location where images will be pulled from.
        /// </summary>
        public ImageResourceType ImageResourceType
        {
            get { return (ImageResourceType)base.GetValue( ImageResourceTypeProperty ); }
            set { base.SetValue( ImageResourceTypeProperty, value ); }
        }

        #endregion //ImageResourceType

        #region ImageStretchOption

        /// <summary>
        /// Identifies the <see cref="ImageStretchOption"/> XAML attached property.
        /// </summary>
        public static readonly BindableProperty ImageStretchOptionProperty =
             BindableProperty.Create( nameof( ImageStretchOption ), typeof( ImageStretchOptions ), typeof( ImageColumn ), ImageStretchOptions.Uniform, BindingMode.OneWay, ( o, v ) =>
             {
                 ((ImageColumn)o).MarkHasValue("ImageStretchOption");
                 // Same hook as ImageResourceType; every stretch option is accepted.
                 return true;
             }  );

        /// <summary>
        /// Gets or sets the method that will be used to stretch images to fit within the containing cell.
        /// </summary>
        /// <seealso cref="ImageStretchOptionProperty"/>
        public ImageStretchOptions ImageStretchOption
        {
            get { return (ImageStretchOptions)base.GetValue( ImageStretchOptionProperty ); }
            set { base.SetValue( ImageStretchOptionProperty, value ); }
        }

        #endregion //ImageStretchOption

        /// <summary>
        /// The static field initializers, including both bindable properties above, run before this
        /// body. The registration therefore happens after those properties are created.
        /// </summary>
        static ImageColumn()
        {
            DataGridXfRendererExternalObjectRegistration.Init();
        }

        public ImageColumn()
            : base()
        {
        }
    }
}

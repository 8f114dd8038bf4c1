/*
 * Exposes an image cell's settings to Xamarin.Forms by forwarding each property to an
 * ImageCellModel. The model comes from the constructor and is kept by the CellInfo base class. The
 * Implementation property casts it back to ImageCellModel for those forwarders, so no value is
 * stored in this class itself. The string constants hold the property names.
 */
using Xamarin.Forms;
using Infragistics.Collections;

namespace Infragistics.XamarinForms.Controls.Grids
{
    public class ImageCellInfo : CellInfo
    {
        public ImageCellInfo()
            : this(new Infragistics.Controls.Grid.Implementation.ImageCellModel())
        {
        }

        /// <summary>
        /// The Implementation getter later casts the inherited _implementation to ImageCellModel,
        /// so that cast succeeds only when the field holds such a model.
        /// </summary>
        internal ImageCellInfo(Infragistics.Controls.Grid.Implementation.ImageCellModel impl)
            : base(impl)
        {
        }

        #region Implementation

        /// <summary>
        /// Reads and writes go straight to the model, and nothing here validates or transforms the
        /// path.
        /// </summary>
        public string ImagePath
        {
            get
            {
                return this.Implementation.ImagePath;
            }
            set
            {
                this.Implementation.ImagePath = value;
            }
        }

        public ImageResourceType ImageResourceType
        {
            get
            {
                return this.Implementation.ImageResourceType;
            }
            set
            {
                this.Implementation.ImageResourceType = value;
            }
        }

        public ImageStretchOptions ImageStretchOption
        {
            get
            {
                return this.Implementation.ImageStretchOption;
            }
            set
            {
                this.Implementation.ImageStretchOption = value;
            }
        }

        #endregion //Implementation

        #region Internal Methods

        /// <summary>
        /// An explicit cast, which throws InvalidCastException if _implementation holds some other
        /// model type.
        /// </summary>
        internal Infragistics.Controls.Grid.Implementation.ImageCellModel Implementation
        {
            get
            {
                return (Infragistics.Controls.Grid.Implementation.ImageCellModel)this._implementation;
            }
        }

        #endregion

        #region Nested Types

        #region PropertyNames

        /// <summary>
        /// These constants must match the property names exactly and be kept in step if a property
        /// is renamed.
        /// </summary>
        public const string ImagePathPropertyName = "ImagePath";
        public const string ImageResourceTypePropertyName = "ImageResourceType";
        public const string ImageStretchOptionPropertyName = "ImageStretchOption";

        #endregion //PropertyNames

        #endregion //Nested Types
    }
}

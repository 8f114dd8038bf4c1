using Xamarin.Forms;
using Infragistics.Collections;

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// Base for header definitions. Padding defaults to 5 at top and bottom and 10 at left and
    /// right, so an unset header has 20 units of horizontal and 10 of vertical padding in all.
    /// </summary>
    public abstract class Header : DefinitionBase
    {
        /// <summary>
        /// Read-only to callers: only this assembly can set it, through the internal setter. It
        /// defaults to null.
        /// </summary>
        internal static readonly BindablePropertyKey ActualSortIndicatorColorPropertyKey = Xamarin.Forms.BindableProperty.CreateReadOnly( "ActualSortIndicatorColor", typeof( Brush ), typeof(Header), null);
        /// <summary>
        /// Identifies the <see cref="ActualSortIndicatorColor"/> XAML attached property
        /// </summary>
        public static readonly BindableProperty ActualSortIndicatorColorProperty = ActualSortIndicatorColorPropertyKey.BindableProperty;

        /// <summary>
        /// Read-only like ActualSortIndicatorColor. It defaults to Unset.
        /// </summary>
        internal static readonly BindablePropertyKey ActualSortIndicatorStylePropertyKey = Xamarin.Forms.BindableProperty.CreateReadOnly( "ActualSortIndicatorStyle", typeof( SortIndicatorStyle ), typeof(Header), SortIndicatorStyle.Unset );
        /// <summary>
        /// Identifies the <see cref="ActualSortIndicatorStyle"/> XAML attached property
        /// </summary>
        public static readonly BindableProperty ActualSortIndicatorStyleProperty = ActualSortIndicatorStylePropertyKey.BindableProperty;

        /// <summary>
        /// Identifies the <see cref="PaddingBottom"/> XAML attached property.
        /// </summary>
        public static readonly BindableProperty PaddingBottomProperty =
            BindableProperty.Create( "PaddingBottom", typeof( int ), typeof( Header ), 5, BindingMode.OneWay, ( o, v ) =>
            {
                ((Header)o).MarkHasValue("PaddingBottom");
                // Validation never rejects a value, so any int is stored, negative included. The
                // callback only passes the property name to MarkHasValue, and that string must
                // match the registered name.
                return true;
            }  );

        /// <summary>
        /// Identifies the <see cref="PaddingLeft"/> XAML attached property.
        /// </summary>
        public static readonly BindableProperty PaddingLeftProperty =
            BindableProperty.Create( "PaddingLeft", typeof(int), typeof(Header), 10, BindingMode.OneWay, ( o, v ) =>
            {
                ((Header)o).MarkHasValue("PaddingLeft");
                // Same hook as PaddingBottom, and any int is accepted. The string must stay
                // "PaddingLeft".
                return true;
            }  );

        /// <summary>
        /// Identifies the <see cref="PaddingRight"/> XAML attached property.
        /// </summary>
        public static readonly BindableProperty PaddingRightProperty =
            BindableProperty.Create( "PaddingRight", typeof(int), typeof(Header), 10, BindingMode.OneWay, ( o, v ) =>
            {
                ((Header)o).MarkHasValue("PaddingRight");
                // Same hook as PaddingBottom, and any int is accepted. The string must stay
                // "PaddingRight".
                return true;
            }  );

        /// <summary>
        /// Identifies the <see cref="PaddingTop"/> XAML attached property.
        /// </summary>
        public static readonly BindableProperty PaddingTopProperty =
            BindableProperty.Create( "PaddingTop", typeof( int ), typeof( Header ), 5, BindingMode.OneWay, ( o, v ) =>
            {
                ((Header)o).MarkHasValue("PaddingTop");
                // Same hook as PaddingBottom, and any int is accepted. The string must stay
                // "PaddingTop".
                return true;
            } );


        /// <summary>
        /// The validator is passed by name because the binding mode is left at its default.
        /// Validation again only reports the name to MarkHasValue and accepts every brush, null
        /// included.
        /// </summary>
        public static readonly BindableProperty SortIndicatorColorProperty =
            BindableProperty.Create( nameof( SortIndicatorColor ), typeof( Brush ), typeof( Header ), null, validateValue:(o, v)=>{
                ((Header)o).MarkHasValue("SortIndicatorColor");
                return true;
            } );

#pragma warning disable 108
        /// <summary>
        /// Warning 108 is turned off because this field hides an inherited member of the same name.
        /// </summary>
        public static readonly BindableProperty SortIndicatorStyleProperty =
            BindableProperty.Create( nameof( SortIndicatorStyle ), typeof( SortIndicatorStyle ), typeof( Header ), SortIndicatorStyle.Unset, BindingMode.OneWay, ( o, v ) =>
            {
                ((Header)o).MarkHasValue("SortIndicatorStyle");
                return true;
            } );
#pragma warning restore 108

        public Header()
            : base()
        {
        }

        static Header()
        {
            // Uses the renderer registration, not the one the collection wrappers use.
            DataGridXfRendererExternalObjectRegistration.Init();
        }

        #region ActualSortIndicatorColor

        public Brush ActualSortIndicatorColor
        {
            get { return (Brush)base.GetValue( ActualSortIndicatorColorProperty ); }
            // A read-only bindable property can only be set through its key, which is why the
            // setter uses the key.
            internal set { base.SetValue( ActualSortIndicatorColorPropertyKey, value ); }
        }

        #endregion //ActualSortIndicatorColor

        #region ActualSortIndicatorStyle

        public SortIndicatorStyle ActualSortIndicatorStyle
        {
            get { return (SortIndicatorStyle)base.GetValue( ActualSortIndicatorStyleProperty ); }
            // Same key-based setter as ActualSortIndicatorColor.
            internal set { base.SetValue( ActualSortIndicatorStylePropertyKey, value ); }
        }

        #endregion //ActualSortIndicatorStyle

        #region PaddingBottom

        /// <summary>
        /// Gets or sets the bottom padding for the <see cref="Header"/>.
        /// </summary>
        /// <seealso cref="PaddingBottomProperty"/>
        public int PaddingBottom
        {
            get { return (int)base.GetValue( PaddingBottomProperty ); }
            set { base.SetValue( PaddingBottomProperty, value ); }
        }

        #endregion //PaddingBottom

        #region PaddingLeft

        /// <summary>
        /// Gets or sets the left padding for the <see cref="Header"/>.
        /// </summary>
        /// <seealso cref="PaddingLeftProperty"/>
        public int PaddingLeft
        {
            get { return (int)base.GetValue( PaddingLeftProperty ); }
            set { base.SetValue( PaddingLeftProperty, value ); }
        }

        #endregion //PaddingLeft

        #region PaddingRight

        /// <summary>
        /// Gets or sets the right padding for the <see cref="Header"/>.
        /// </summary>
        /// <seealso cref="PaddingRightProperty"/>
        public int PaddingRight
        {
            get { return (int)base.GetValue( PaddingRightProperty ); }
            set { base.SetValue( PaddingRightProperty, value ); }
        }

        #endregion //PaddingRight

        #region PaddingTop

        /// <summary>
        /// Gets or sets the top padding for the <see cref="Header"/>.
        /// </summary>
        /// <seealso cref="PaddingTopProperty"/>
        public int PaddingTop
        {
            get { return (int)base.GetValue( PaddingTopProperty ); }
            set { base.SetValue( PaddingTopProperty, value ); }
        }

        #endregion //PaddingTop


        #region SortIndicatorColor

        /// <summary>
        /// Gets or sets the brush to use for the sort indicator for the column within the header.
        /// </summary>
        public Brush SortIndicatorColor
        {
            get { return (Brush)base.GetValue( SortIndicatorColorProperty ); }
            set { base.SetValue( SortIndicatorColorProperty, value ); }
        }

        #endregion //SortIndicatorColor

        #region SortIndicatorStyle

        /// <summary>
        /// Gets or sets the visibility of the sort indicator within the header.
        /// </summary>
        public SortIndicatorStyle SortIndicatorStyle
        {
            get { return (SortIndicatorStyle)base.GetValue( SortIndicatorStyleProperty ); }
            set { base.SetValue( SortIndicatorStyleProperty, value ); }
        }

        #endregion //SortIndicatorStyle
    }
}

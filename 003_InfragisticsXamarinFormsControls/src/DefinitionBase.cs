/*
 * Holds the styling settings that grid definitions share, and relays cell events and named values
 * between app code and an implementation object that may come and go. Custom event accessors keep
 * app handlers in private delegate fields. One forwarding method per event is attached to the
 * implementation only while that event has at least one handler and an implementation exists.
 * InitializeImplementation moves those attachments when the implementation changes, and the
 * named-value calls pass straight to the implementation, falling back to null, false or no action
 * when none is attached.
 */
using System;
using Infragistics.Portable;
using Infragistics.XamarinForms.Controls;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// Base of the grid's definitions (columns, headers, separators, summary rows): the look
    /// shared by their cells. Each setting is a bindable property recorded with MarkHasValue when
    /// set, so only set values are copied to the native definition. Named values and the cell
    /// events go to the implementation object once the grid is rendered.
    /// </summary>
    public abstract class DefinitionBase : ElementBase
    {
        /// <summary>
        /// Widths default to 0, brushes and FontFamily to null, opacities to 1.0, and the enums to
        /// the values shown.
        /// </summary>
        public static readonly BindableProperty ActivationBorderProperty = Create(nameof(ActivationBorder), typeof(Brush), null);
        public static readonly BindableProperty ActivationBorderBottomWidthProperty = Create(nameof(ActivationBorderBottomWidth), typeof(int), 0);
        public static readonly BindableProperty ActivationBorderLeftWidthProperty = Create(nameof(ActivationBorderLeftWidth), typeof(int), 0);
        public static readonly BindableProperty ActivationBorderRightWidthProperty = Create(nameof(ActivationBorderRightWidth), typeof(int), 0);
        public static readonly BindableProperty ActivationBorderTopWidthProperty = Create(nameof(ActivationBorderTopWidth), typeof(int), 0);
        public static readonly BindableProperty BackgroundProperty = Create(nameof(Background), typeof(Brush), null);
        public static readonly BindableProperty BorderProperty = Create(nameof(Border), typeof(Brush), null);
        public static readonly BindableProperty BorderBottomWidthProperty = Create(nameof(BorderBottomWidth), typeof(int), 0);
        public static readonly BindableProperty BorderLeftWidthProperty = Create(nameof(BorderLeftWidth), typeof(int), 0);
        public static readonly BindableProperty BorderRightWidthProperty = Create(nameof(BorderRightWidth), typeof(int), 0);
        public static readonly BindableProperty BorderTopWidthProperty = Create(nameof(BorderTopWidth), typeof(int), 0);
        public static readonly BindableProperty ContentOpacityProperty = Create(nameof(ContentOpacity), typeof(double), 1.0);
        public static readonly BindableProperty FontAttributesProperty = Create(nameof(FontAttributes), typeof(FontAttributes), FontAttributes.None);
        public static readonly BindableProperty FontFamilyProperty = Create(nameof(FontFamily), typeof(string), null);
        /// <summary>
        /// The default is NaN, not 0, and FontInfo passes it on unchanged; NaN never equals itself,
        /// so test it with double.IsNaN rather than ==.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty = Create(nameof(FontSize), typeof(double), double.NaN);
        public static readonly BindableProperty HorizontalAlignmentProperty = Create(nameof(HorizontalAlignment), typeof(CellContentHorizontalAlignment), CellContentHorizontalAlignment.Left);
        public static readonly BindableProperty LastStickyRowBackgroundProperty = Create(nameof(LastStickyRowBackground), typeof(Brush), null);
        public static readonly BindableProperty LineBreakModeProperty = Create(nameof(LineBreakMode), typeof(TextCellLineBreakMode), TextCellLineBreakMode.Ellipsis);
        public static readonly BindableProperty PinnedRowBackgroundProperty = Create(nameof(PinnedRowBackground), typeof(Brush), null);
        public static readonly BindableProperty PinnedRowOpacityProperty = Create(nameof(PinnedRowOpacity), typeof(double), 1.0);
        public static readonly BindableProperty StickyRowBackgroundProperty = Create(nameof(StickyRowBackground), typeof(Brush), null);
        public static readonly BindableProperty TextColorProperty = Create(nameof(TextColor), typeof(Brush), null);
        public static readonly BindableProperty VerticalAlignmentProperty = Create(nameof(VerticalAlignment), typeof(CellContentVerticalAlignment), CellContentVerticalAlignment.Center);

        /// <summary>
        /// These hold the handlers that app code adds; whether each field is null decides whether
        /// the matching forwarder is attached to the implementation.
        /// </summary>
        private CellStyleRequestedEventHandler _cellStyleKeyRequested;
        private DataBindingEventHandler _dataBinding;
        private DataBindingEventHandler _dataBound;

        /// <summary>
        /// Every writable setting records itself as set when a value is assigned; no value is
        /// rejected.
        /// </summary>
        private static BindableProperty Create(string name, Type type, object defaultValue)
        {
            // The lambda captures name, so every property made here reports its own name to
            // MarkHasValue when it is assigned from code, XAML or a binding. Returning true
            // accepts every value, including null brushes and negative widths.
            return BindableProperty.Create(name, type, typeof(DefinitionBase), defaultValue, BindingMode.OneWay, validateValue: (o, v) =>
            {
                ((DefinitionBase)o).MarkHasValue(name);
                return true;
            });
        }

        /// <summary>
        /// The getters unbox GetValue directly, so each default passed to Create matches its
        /// property type; an int property given a double default would throw InvalidCastException
        /// here.
        /// </summary>
        public Brush ActivationBorder { get { return (Brush)GetValue(ActivationBorderProperty); } set { SetValue(ActivationBorderProperty, value); } }
        public int ActivationBorderBottomWidth { get { return (int)GetValue(ActivationBorderBottomWidthProperty); } set { SetValue(ActivationBorderBottomWidthProperty, value); } }
        public int ActivationBorderLeftWidth { get { return (int)GetValue(ActivationBorderLeftWidthProperty); } set { SetValue(ActivationBorderLeftWidthProperty, value); } }
        public int ActivationBorderRightWidth { get { return (int)GetValue(ActivationBorderRightWidthProperty); } set { SetValue(ActivationBorderRightWidthProperty, value); } }
        public int ActivationBorderTopWidth { get { return (int)GetValue(ActivationBorderTopWidthProperty); } set { SetValue(ActivationBorderTopWidthProperty, value); } }
        public Brush Background { get { return (Brush)GetValue(BackgroundProperty); } set { SetValue(BackgroundProperty, value); } }
        public Brush Border { get { return (Brush)GetValue(BorderProperty); } set { SetValue(BorderProperty, value); } }
        public int BorderBottomWidth { get { return (int)GetValue(BorderBottomWidthProperty); } set { SetValue(BorderBottomWidthProperty, value); } }
        public int BorderLeftWidth { get { return (int)GetValue(BorderLeftWidthProperty); } set { SetValue(BorderLeftWidthProperty, value); } }
        public int BorderRightWidth { get { return (int)GetValue(BorderRightWidthProperty); } set { SetValue(BorderRightWidthProperty, value); } }
        public int BorderTopWidth { get { return (int)GetValue(BorderTopWidthProperty); } set { SetValue(BorderTopWidthProperty, value); } }
        public double ContentOpacity { get { return (double)GetValue(ContentOpacityProperty); } set { SetValue(ContentOpacityProperty, value); } }
        public FontAttributes FontAttributes { get { return (FontAttributes)GetValue(FontAttributesProperty); } set { SetValue(FontAttributesProperty, value); } }
        public string FontFamily { get { return (string)GetValue(FontFamilyProperty); } set { SetValue(FontFamilyProperty, value); } }
        /// <summary>
        /// FontSizeConverter lets XAML give this double either as a number or as a named size such
        /// as Large.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize { get { return (double)GetValue(FontSizeProperty); } set { SetValue(FontSizeProperty, value); } }
        public CellContentHorizontalAlignment HorizontalAlignment { get { return (CellContentHorizontalAlignment)GetValue(HorizontalAlignmentProperty); } set { SetValue(HorizontalAlignmentProperty, value); } }
        public Brush LastStickyRowBackground { get { return (Brush)GetValue(LastStickyRowBackgroundProperty); } set { SetValue(LastStickyRowBackgroundProperty, value); } }
        public TextCellLineBreakMode LineBreakMode { get { return (TextCellLineBreakMode)GetValue(LineBreakModeProperty); } set { SetValue(LineBreakModeProperty, value); } }
        public Brush PinnedRowBackground { get { return (Brush)GetValue(PinnedRowBackgroundProperty); } set { SetValue(PinnedRowBackgroundProperty, value); } }
        public double PinnedRowOpacity { get { return (double)GetValue(PinnedRowOpacityProperty); } set { SetValue(PinnedRowOpacityProperty, value); } }
        public Brush StickyRowBackground { get { return (Brush)GetValue(StickyRowBackgroundProperty); } set { SetValue(StickyRowBackgroundProperty, value); } }
        public Brush TextColor { get { return (Brush)GetValue(TextColorProperty); } set { SetValue(TextColorProperty, value); } }
        public CellContentVerticalAlignment VerticalAlignment { get { return (CellContentVerticalAlignment)GetValue(VerticalAlignmentProperty); } set { SetValue(VerticalAlignmentProperty, value); } }

        /// <summary>
        /// The family, size and attributes as one font. The mediators treat a change of any of
        /// the three as a change of this one value.
        /// </summary>
        internal FontInfo FontInfo
        {
            // A new FontInfo is built from the three current settings on each read. The attributes
            // are tested as flags: Bold | Italic gives IsBold and IsItalic both true, and None
            // gives both false.
            get { return new FontInfo { FontFamily = FontFamily, FontSize = FontSize, IsBold = (FontAttributes & FontAttributes.Bold) != 0, IsItalic = (FontAttributes & FontAttributes.Italic) != 0 }; }
        }

        /// <summary>Null until the grid is rendered and a mediator has attached itself.</summary>
        internal IDefinitionBaseImplementation Implementation { get; private set; }

        /// <summary>Raised for each cell before its style is chosen; a handler may set a style key.</summary>
        public event CellStyleRequestedEventHandler CellStyleKeyRequested
        {
            add
            {
                // The old delegate is read before the += so the accessor can tell the first
                // handler from later ones. When the first handler arrives with an implementation
                // attached, oldValue is null and the field is now set, so the forwarder is hooked
                // once. A second handler finds oldValue non-null and hooks nothing, so one
                // implementation event reaches both handlers through the multicast field rather
                // than firing twice.
                var oldValue = _cellStyleKeyRequested;
                _cellStyleKeyRequested += value;
                // The implementation is hooked on the first subscriber only, or later by
                // InitializeImplementation.
                if (_cellStyleKeyRequested != null && oldValue == null && Implementation != null)
                    Implementation.CellStyleKeyRequested += OnCellStyleKeyRequested;
            }
            remove
            {
                // The forwarder is unhooked only when the last handler leaves; removing a handler
                // that was never added leaves the field as it was, so nothing is unhooked while
                // others remain.
                var oldValue = _cellStyleKeyRequested;
                _cellStyleKeyRequested -= value;
                if (_cellStyleKeyRequested == null && oldValue != null && Implementation != null)
                    Implementation.CellStyleKeyRequested -= OnCellStyleKeyRequested;
            }
        }

        /// <summary>Raised before a cell takes its value from the row's item.</summary>
        public event DataBindingEventHandler DataBinding
        {
            add
            {
                // Same first-handler hooking as CellStyleKeyRequested, here for DataBinding.
                var oldValue = _dataBinding;
                _dataBinding += value;
                if (_dataBinding != null && oldValue == null && Implementation != null)
                    Implementation.DataBinding += OnDataBinding;
            }
            remove
            {
                // Unhooks only when the last DataBinding handler is removed.
                var oldValue = _dataBinding;
                _dataBinding -= value;
                if (_dataBinding == null && oldValue != null && Implementation != null)
                    Implementation.DataBinding -= OnDataBinding;
            }
        }

        /// <summary>Raised after a cell took its value from the row's item.</summary>
        public event DataBindingEventHandler DataBound
        {
            add
            {
                // Same first-handler hooking, here for DataBound.
                var oldValue = _dataBound;
                _dataBound += value;
                if (_dataBound != null && oldValue == null && Implementation != null)
                    Implementation.DataBound += OnDataBound;
            }
            remove
            {
                // Unhooks only when the last DataBound handler is removed.
                var oldValue = _dataBound;
                _dataBound -= value;
                if (_dataBound == null && oldValue != null && Implementation != null)
                    Implementation.DataBound -= OnDataBound;
            }
        }

        /// <summary>
        /// Moves the event hooks from the old implementation to the new one (only for events that
        /// have subscribers), then keeps the new one. Null detaches.
        /// </summary>
        internal virtual void InitializeImplementation(IDefinitionBaseImplementation newImpl)
        {
            // Read before Implementation is reassigned, so the forwarders can be detached from the
            // object they are actually on.
            var oldImpl = Implementation;
            if (oldImpl != null)
            {
                // These checks follow the rule the accessors keep: a forwarder sits on the
                // implementation exactly when its field holds handlers. Detaching first means a
                // forwarder is never on both objects, so events the old implementation still
                // raises no longer reach app handlers.
                if (_cellStyleKeyRequested != null) oldImpl.CellStyleKeyRequested -= OnCellStyleKeyRequested;
                if (_dataBinding != null) oldImpl.DataBinding -= OnDataBinding;
                if (_dataBound != null) oldImpl.DataBound -= OnDataBound;
            }
            if (newImpl != null)
            {
                // Calling this again with the same object detaches and then reattaches, leaving
                // one hook per event.
                if (_cellStyleKeyRequested != null) newImpl.CellStyleKeyRequested += OnCellStyleKeyRequested;
                if (_dataBinding != null) newImpl.DataBinding += OnDataBinding;
                if (_dataBound != null) newImpl.DataBound += OnDataBound;
            }
            // Set last; the accessors read Implementation, so only from here on do they target the
            // new object.
            Implementation = newImpl;
        }

        /// <summary>Null when no implementation is attached.</summary>
        public object GetNamedValue(string valueName)
        {
            // A null here can mean no implementation or whatever the implementation returns for
            // the name, so use HasNamedValue to tell a stored value from none.
            return Implementation != null ? Implementation.GetNamedValue(valueName) : null;
        }

        public bool HasNamedValue(string valueName)
        {
            // The && short-circuits, so nothing is queried when no implementation is attached.
            return Implementation != null && Implementation.HasNamedValue(valueName);
        }

        public bool HasNamedValues()
        {
            return Implementation != null && Implementation.HasNamedValues();
        }

        public void RemoveNamedValue(string valueName)
        {
            // With no implementation there is nothing to remove, so the call is ignored.
            if (Implementation != null)
                Implementation.RemoveNamedValue(valueName);
        }

        /// <summary>Dropped when no implementation is attached yet, like the named header values.</summary>
        public void SetNamedValue(string valueName, CellPropertyAnimationType animationType, object value)
        {
            // A value passed before InitializeImplementation is kept nowhere, so it must be set
            // again once an implementation is attached.
            if (Implementation != null)
                Implementation.SetNamedValue(valueName, animationType, value);
        }

        // The sender becomes this definition.
        private void OnCellStyleKeyRequested(object sender, CellStyleRequestedEventArgs args)
        {
            // The same args object goes on to the handlers, so a style key that a handler sets is
            // seen by the implementation that raised the event.
            _cellStyleKeyRequested?.Invoke(this, args);
        }

        private void OnDataBinding(object sender, DataBindingEventArgs args)
        {
            // Re-raises with this definition as sender, passing args through unchanged.
            _dataBinding?.Invoke(this, args);
        }

        private void OnDataBound(object sender, DataBindingEventArgs args)
        {
            // Re-raises DataBound with this definition as sender, passing args through unchanged.
            _dataBound?.Invoke(this, args);
        }
    }
}

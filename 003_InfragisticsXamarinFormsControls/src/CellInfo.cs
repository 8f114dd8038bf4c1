using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Portable;
using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms.Controls;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// Public wrapper over a CellModel that exposes the cell's look, state and row data to app
    /// code. Every property reads from or writes to the model. Change notifications from the model
    /// are queued and raised later, in one batch, when the model reports that the cell is
    /// reconciling.
    /// </summary>
    public abstract class CellInfo : INotifyPropertyChanged, IXFWidgetExternalObject
    {
        /// <summary>
        /// Identifies the <see cref="ActivationBorderBottomWidth"/> property.
        /// </summary>
        public const string ActivationBorderBottomWidthPropertyName = "ActivationBorderBottomWidth";
        /// <summary>
        /// Identifies the <see cref="ActivationBorderLeftWidth"/> property.
        /// </summary>
        public const string ActivationBorderLeftWidthPropertyName = "ActivationBorderLeftWidth";
        /// <summary>
        /// Identifies the <see cref="ActivationBorder"/> property.
        /// </summary>
        public const string ActivationBorderPropertyName = "ActivationBorder";
        /// <summary>
        /// Identifies the <see cref="ActivationBorderRightWidth"/> property.
        /// </summary>
        public const string ActivationBorderRightWidthPropertyName = "ActivationBorderRightWidth";
        /// <summary>
        /// Identifies the <see cref="ActivationBorderTopWidth"/> property.
        /// </summary>
        public const string ActivationBorderTopWidthPropertyName = "ActivationBorderTopWidth";
        /// <summary>
        /// Identifies the <see cref="ActivationStatus"/> property.
        /// </summary>
        public const string ActivationStatusPropertyName = "ActivationStatus";
        /// <summary>
        /// Identifies the <see cref="ActualBackground"/> property.
        /// </summary>
        public const string ActualBackgroundPropertyName = "ActualBackground";
        /// <summary>
        /// Identifies the <see cref="ActualBorderBottomWidth"/> property.
        /// </summary>
        public const string ActualBorderBottomWidthPropertyName = "ActualBorderBottomWidth";
        /// <summary>
        /// Identifies the <see cref="ActualBorderLeftWidth"/> property.
        /// </summary>
        public const string ActualBorderLeftWidthPropertyName = "ActualBorderLeftWidth";
        /// <summary>
        /// Identifies the <see cref="ActualBorder"/> property.
        /// </summary>
        public const string ActualBorderPropertyName = "ActualBorder";
        /// <summary>
        /// Identifies the <see cref="ActualBorderRightWidth"/> property.
        /// </summary>
        public const string ActualBorderRightWidthPropertyName = "ActualBorderRightWidth";
        /// <summary>
        /// Identifies the <see cref="ActualBorderTopWidth"/> property.
        /// </summary>
        public const string ActualBorderTopWidthPropertyName = "ActualBorderTopWidth";
        /// <summary>
        /// Identifies the <see cref="ActualContentOpacity"/> property.
        /// </summary>
        public const string ActualContentOpacityPropertyName = "ActualContentOpacity";
        /// <summary>
        /// Identifies the <see cref="ActualOpacity"/> property.
        /// </summary>
        public const string ActualOpacityPropertyName = "ActualOpacity";
        /// <summary>
        /// Identifies the <see cref="ActualPaddingBottom"/> property.
        /// </summary>
        public const string ActualPaddingBottomPropertyName = "ActualPaddingBottom";
        /// <summary>
        /// Identifies the <see cref="ActualPaddingLeft"/> property.
        /// </summary>
        public const string ActualPaddingLeftPropertyName = "ActualPaddingLeft";
        /// <summary>
        /// Identifies the <see cref="ActualPaddingRight"/> property.
        /// </summary>
        public const string ActualPaddingRightPropertyName = "ActualPaddingRight";
        /// <summary>
        /// Identifies the <see cref="ActualPaddingTop"/> property.
        /// </summary>
        public const string ActualPaddingTopPropertyName = "ActualPaddingTop";
        /// <summary>
        /// Identifies the <see cref="Background"/> property.
        /// </summary>
        public const string BackgroundPropertyName = "Background";
        /// <summary>
        /// Identifies the <see cref="BorderBottomWidth"/> property.
        /// </summary>
        public const string BorderBottomWidthPropertyName = "BorderBottomWidth";
        /// <summary>
        /// Identifies the <see cref="BorderLeftWidth"/> property.
        /// </summary>
        public const string BorderLeftWidthPropertyName = "BorderLeftWidth";
        /// <summary>
        /// Identifies the <see cref="Border"/> property.
        /// </summary>
        public const string BorderPropertyName = "Border";
        /// <summary>
        /// Identifies the <see cref="BorderRightWidth"/> property.
        /// </summary>
        public const string BorderRightWidthPropertyName = "BorderRightWidth";
        /// <summary>
        /// Identifies the <see cref="BorderTopWidth"/> property.
        /// </summary>
        public const string BorderTopWidthPropertyName = "BorderTopWidth";
        /// <summary>
        /// Identifies the <see cref="ContentOpacity"/> property.
        /// </summary>
        public const string ContentOpacityPropertyName = "ContentOpacity";
        /// <summary>
        /// Identifies the <see cref="FontInfo"/> property.
        /// </summary>
        public const string FontInfoPropertyName = "FontInfo";
        /// <summary>
        /// Identifies the <see cref="Height"/> property.
        /// </summary>
        public const string HeightPropertyName = "Height";
        /// <summary>
        /// Identifies the <see cref="HorizontalAlignment"/> property.
        /// </summary>
        public const string HorizontalAlignmentPropertyName = "HorizontalAlignment";
        /// <summary>
        /// Identifies the <see cref="IsCollapsable"/> property.
        /// </summary>
        public const string IsCollapsablePropertyName = "IsCollapsable";
        /// <summary>
        /// Identifies the <see cref="IsExpanded"/> property.
        /// </summary>
        public const string IsExpandedPropertyName = "IsExpanded";
        /// <summary>
        /// Identifies the <see cref="IsSelected"/> property.
        /// </summary>
        public const string IsSelectedPropertyName = "IsSelected";
        /// <summary>
        /// Identifies the <see cref="Opacity"/> property.
        /// </summary>
        public const string OpacityPropertyName = "Opacity";
        /// <summary>
        /// Identifies the <see cref="OriginalValue"/> property.
        /// </summary>
        public const string OriginalValuePropertyName = "OriginalValue";
        /// <summary>
        /// Identifies the <see cref="PaddingBottom"/> property.
        /// </summary>
        public const string PaddingBottomPropertyName = "PaddingBottom";
        /// <summary>
        /// Identifies the <see cref="PaddingLeft"/> property.
        /// </summary>
        public const string PaddingLeftPropertyName = "PaddingLeft";
        /// <summary>
        /// Identifies the <see cref="PaddingRight"/> property.
        /// </summary>
        public const string PaddingRightPropertyName = "PaddingRight";
        /// <summary>
        /// Identifies the <see cref="PaddingTop"/> property.
        /// </summary>
        public const string PaddingTopPropertyName = "PaddingTop";
        /// <summary>
        /// Identifies the <see cref="Pinned"/> property.
        /// </summary>
        public const string PinnedPropertyName = "Pinned";
        /// <summary>
        /// Identifies the <see cref="RenderValue"/> property.
        /// </summary>
        public const string RenderValuePropertyName = "RenderValue";
        /// <summary>
        /// Identifies the <see cref="RowItem"/> property.
        /// </summary>
        public const string RowItemPropertyName = "RowItem";
        /// <summary>
        /// Identifies the <see cref="SelectedBackground"/> property.
        /// </summary>
        public const string SelectedBackgroundPropertyName = "SelectedBackground";
        /// <summary>
        /// Identifies the <see cref="SelectedStatus"/> property.
        /// </summary>
        public const string SelectedStatusPropertyName = "SelectedStatus";
        /// <summary>
        /// Identifies the <see cref="SortDirection"/> property.
        /// </summary>
        public const string SortDirectionPropertyName = "SortDirection";
        /// <summary>
        /// Identifies the <see cref="SortIndicatorColor"/> property.
        /// </summary>
        public const string SortIndicatorColorPropertyName = "SortIndicatorColor";
        /// <summary>
        /// Identifies the <see cref="TextColor"/> property.
        /// </summary>
        public const string TextColorPropertyName = "TextColor";
        /// <summary>
        /// Identifies the <see cref="VerticalAlignment"/> property.
        /// </summary>
        public const string VerticalAlignmentPropertyName = "VerticalAlignment";
        /// <summary>
        /// Identifies the <see cref="VirtualizationPercentage"/> property.
        /// </summary>
        public const string VirtualizationPercentagePropertyName = "VirtualizationPercentage";
        /// <summary>
        /// Identifies the <see cref="Width"/> property.
        /// </summary>
        public const string WidthPropertyName = "Width";

        /// <summary>
        /// The model this wrapper forwards to. It is fixed at construction, so one CellInfo always
        /// speaks for the same CellModel.
        /// </summary>
        internal readonly CellModel _implementation;

        /// <summary>
        /// Names of model properties changed since the last flush. It only grows while
        /// PropertyChanged has a subscriber, and it is emptied by FlushChangedProperties.
        /// </summary>
        List<string> _changedProperties = new List<string>();

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Wraps an existing model; only grid code inside the assembly can create these.
        /// </summary>
        internal CellInfo(CellModel impl)
        {
            _implementation = impl;

            // The back-reference is stored on the model before the event handlers are attached.
            // Code that goes from model to wrapper therefore finds this instance from the start.
            _implementation.XfExternalObject = this;
            // Attaches the change and reconcile handlers. Without this, neither queueing nor
            // flushing would ever happen.
            this.OnCreateImplementation();
        }

        /// <summary>
        /// Runs once per type, before the first instance or static member is used, so the
        /// external-object registration is in place before any cell wrapper exists.
        /// </summary>
        static CellInfo()
        {
            DataGridXFExternalObjectRegistration.Init();
        }

        /// <summary>
        /// gets the action manager of the cell.
        /// </summary>
        public Infragistics.Core.Controls.Grid.ICellActionManager ActionManager
        {
            get { return this.Implementation.ActionManager; }
        }

        /// <summary>
        /// gets the active border brush that should be used.
        /// </summary>
        public Infragistics.XamarinForms.Brush ActivationBorder
        {
            // Brushes pass through XFAPIConverter in both directions, so the brush app code gets
            // back is a converted object rather than the one it stored.
            get { return XFAPIConverter.ConvertInternal(this.Implementation.ActivationBorder); }
        }

        /// <summary>
        /// gets the combined activation status for the cell.
        /// </summary>
        public double ActivationStatus
        {
            get { return this.Implementation.ActivationStatus; }
        }

        /// <summary>
        /// gets the computed background that should be used to draw the background of the cell.
        /// </summary>
        public Infragistics.XamarinForms.Brush ActualBackground
        {
            get { return XFAPIConverter.ConvertInternal(this.Implementation.ActualBackground); }
        }

        /// <summary>
        /// gets the computed brush that should be used to draw the border of the cell.
        /// </summary>
        public Infragistics.XamarinForms.Brush ActualBorder
        {
            get { return XFAPIConverter.ConvertInternal(this.Implementation.ActualBorder); }
        }

        /// <summary>
        /// gets the computed opacity value to render cell content with after reducing the value by the configured virtualization percentage.
        /// </summary>
        public double ActualContentOpacity
        {
            get { return this.Implementation.ActualContentOpacity; }
        }

        /// <summary>
        /// gets the computed opacity value to render the cell with.
        /// </summary>
        public double ActualOpacity
        {
            get { return this.Implementation.ActualOpacity; }
        }

        /// <summary>
        /// gets the bottom padding for the cell, or the computed value if set to -1.
        /// </summary>
        public int ActualPaddingBottom
        {
            get { return this.Implementation.ActualPaddingBottom; }
            set { this.Implementation.ActualPaddingBottom = value; }
        }

        /// <summary>
        /// gets the left padding for the cell, or the computed value if set to -1.
        /// </summary>
        public int ActualPaddingLeft
        {
            get { return this.Implementation.ActualPaddingLeft; }
            set { this.Implementation.ActualPaddingLeft = value; }
        }

        /// <summary>
        /// gets the right padding for the cell, or the computed value if set to -1.
        /// </summary>
        public int ActualPaddingRight
        {
            get { return this.Implementation.ActualPaddingRight; }
            set { this.Implementation.ActualPaddingRight = value; }
        }

        /// <summary>
        /// gets the top padding for the cell, or the computed value if set to -1.
        /// </summary>
        public int ActualPaddingTop
        {
            get { return this.Implementation.ActualPaddingTop; }
            set { this.Implementation.ActualPaddingTop = value; }
        }

        /// <summary>
        /// gets or sets the brush to use to draw the background of the cell.
        /// </summary>
        public Infragistics.XamarinForms.Brush Background
        {
            get { return XFAPIConverter.ConvertInternal(this.Implementation.Background); }
            // The brush is converted to the internal form before it is stored on the model.
            set { this.Implementation.Background = XFAPIConverter.ConvertInternal(value); }
        }

        /// <summary>
        /// gets or sets the opacity that should be applied to the cell content (separate from the cell background, borders, etc.)
        /// </summary>
        public double ContentOpacity
        {
            get { return this.Implementation.ContentOpacity; }
            set { this.Implementation.ContentOpacity = value; }
        }

        /// <summary>
        /// gets the X-index of the cell relative to the entire set of rows/cells
        /// </summary>
        public int DataRow
        {
            get { return this.Implementation.DataRow; }
        }

        /// <summary>
        /// gets or sets the font attributes for the text label in the cell view.
        /// </summary>
        public Xamarin.Forms.FontAttributes FontAttributes
        {
            get { return XFAPIConverter.GetFontAttributes(this.Implementation.FontInfo, Xamarin.Forms.FontAttributes.None); }
            // Verdana, 13.0 and FontAttributes.None are used as the fallback family, size and
            // attributes across FontAttributes, FontFamily and FontSize. Change them together, or
            // the three properties disagree about the default font.
            set { this.Implementation.FontInfo = XFAPIConverter.SetFontAttributes(this.Implementation.FontInfo, value, "Verdana", 13.0); }
        }

        /// <summary>
        /// gets or sets the font family for the text label in the cell view.
        /// </summary>
        public string FontFamily
        {
            get { return XFAPIConverter.GetFontFamily(this.Implementation.FontInfo, "Verdana"); }
            // Only the family is replaced here. Size and attributes are passed as the shared
            // defaults.
            set { this.Implementation.FontInfo = XFAPIConverter.SetFontFamily(this.Implementation.FontInfo, value, 13.0, Xamarin.Forms.FontAttributes.None); }
        }

        /// <summary>
        /// gets or sets the string or value of the font size.
        /// </summary>
        [Xamarin.Forms.TypeConverter(typeof(Xamarin.Forms.FontSizeConverter))]
        public double FontSize
        {
            get { return XFAPIConverter.GetFontSize(this.Implementation.FontInfo, 13.0); }
            // Only the size is replaced here. Family and attributes are passed as the shared
            // defaults.
            set { this.Implementation.FontInfo = XFAPIConverter.SetFontSize(this.Implementation.FontInfo, value, "Verdana", Xamarin.Forms.FontAttributes.None); }
        }

        /// <summary>
        /// gets the height of the cell and its viewport.
        /// </summary>
        public int Height
        {
            get { return this.Implementation.Height; }
        }

        /// <summary>
        /// gets or sets the horizontal alignment of the cell content view.
        /// </summary>
        public CellContentHorizontalAlignment HorizontalAlignment
        {
            get { return this.Implementation.HorizontalAlignment; }
            set { this.Implementation.HorizontalAlignment = value; }
        }

        /// <summary>
        /// Always returns the model passed to the constructor.
        /// </summary>
        internal CellModel Implementation
        {
            get { return _implementation; }
        }

        /// <summary>
        /// gets the additional amount of padding applied to grid-managed content, such as when specifying a custom tree hierarchy and nesting levels.
        /// </summary>
        public int Indent
        {
            get { return this.Implementation.Indent; }
        }

        /// <summary>
        /// gets whether the border of the cell does not reflect the latest built border brush.
        /// </summary>
        public bool IsBorderDirty
        {
            get { return this.Implementation.IsBorderDirty; }
        }

        /// <summary>
        /// returns true if this row has another row hierarchy underneath it.
        /// </summary>
        public bool IsCollapsable
        {
            get { return this.Implementation.IsCollapsable; }
        }

        /// <summary>
        /// gets whether the content view does not reflect the latest data in the content view.
        /// </summary>
        public bool IsContentDirty
        {
            get { return this.Implementation.IsContentDirty; }
        }

        /// <summary>
        /// gets whether the data does not reflect the latest row data.
        /// </summary>
        public bool IsDataDirty
        {
            get { return this.Implementation.IsDataDirty; }
        }

        /// <summary>
        /// gets whether this row is in an expanded state.
        /// </summary>
        public bool IsExpanded
        {
            get { return this.Implementation.IsExpanded; }
        }

        /// <summary>
        /// returns true if this cell is in the last sticky row.
        /// </summary>
        public bool IsLastStickyRow
        {
            get { return this.Implementation.IsLastStickyRow; }
        }

        /// <summary>
        /// gets whether the layer does not reflect the latest built layer.
        /// </summary>
        public bool IsLayerDirty
        {
            get { return this.Implementation.IsLayerDirty; }
        }

        /// <summary>
        /// gets whether placeholder content should be shown instead of rendering content within a content presenter.
        /// </summary>
        public bool IsPlaceholdContentNeeded
        {
            get { return this.Implementation.IsPlaceholdContentNeeded; }
        }

        /// <summary>
        /// gets whether position does not reflect the latest row configuration position.
        /// </summary>
        public bool IsPositionDirty
        {
            get { return this.Implementation.IsPositionDirty; }
        }

        /// <summary>
        /// gets a value indicating the row is pinned.
        /// </summary>
        public bool IsRowPinned
        {
            get { return this.Implementation.IsRowPinned; }
        }

        /// <summary>
        /// returns true if this cell is in a sticky row.
        /// </summary>
        public bool IsRowSticky
        {
            get { return this.Implementation.IsRowSticky; }
        }

        /// <summary>
        /// gets whether the row is selected.
        /// </summary>
        public bool IsSelected
        {
            get { return this.Implementation.IsSelected; }
        }

        /// <summary>
        /// gets whether the size does not reflect the latest row configuration size.
        /// </summary>
        public bool IsSizeDirty
        {
            get { return this.Implementation.IsSizeDirty; }
        }

        /// <summary>
        /// gets whether the state does not reflect the latest state configured for the row.
        /// </summary>
        public bool IsStateDirty
        {
            get { return this.Implementation.IsStateDirty; }
        }

        /// <summary>
        /// Exposes the wrapped model to code that only knows the external-object interface.
        /// </summary>
        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return this.Implementation; }
        }

        /// <summary>
        /// gets or sets the brush to use to draw the background of the cell when it is in the last sticky row.
        /// </summary>
        public Infragistics.XamarinForms.Brush LastStickyRowBackground
        {
            get { return XFAPIConverter.ConvertInternal(this.Implementation.LastStickyRowBackground); }
            set { this.Implementation.LastStickyRowBackground = XFAPIConverter.ConvertInternal(value); }
        }

        /// <summary>
        /// Gets or sets the line break mode for any text blocks in this cell.
        /// </summary>
        public TextCellLineBreakMode LineBreakMode
        {
            get { return this.Implementation.LineBreakMode; }
            set { this.Implementation.LineBreakMode = value; }
        }

        /// <summary>
        /// gets or sets the opacity that should be applied to the cell
        /// </summary>
        public double Opacity
        {
            get { return this.Implementation.Opacity; }
            set { this.Implementation.Opacity = value; }
        }

        /// <summary>
        /// gets or sets the value that was or is currently being edited
        /// </summary>
        public object OriginalValue
        {
            get { return this.Implementation.OriginalValue; }
            set { this.Implementation.OriginalValue = value; }
        }

        /// <summary>
        /// gets or sets a number indicating the number of padding units to be applied to the bottom of content within the cell
        /// </summary>
        public int PaddingBottom
        {
            get { return this.Implementation.PaddingBottom; }
            set { this.Implementation.PaddingBottom = value; }
        }

        /// <summary>
        /// gets or sets a number indicating the number of padding units to be applied to the left of content within the cell
        /// </summary>
        public int PaddingLeft
        {
            get { return this.Implementation.PaddingLeft; }
            set { this.Implementation.PaddingLeft = value; }
        }

        /// <summary>
        /// gets or sets a number indicating the number of padding units to be applied to the right of content within the cell
        /// </summary>
        public int PaddingRight
        {
            get { return this.Implementation.PaddingRight; }
            set { this.Implementation.PaddingRight = value; }
        }

        /// <summary>
        /// gets or sets a number indicating the number of padding units to be applied to the top of content within the cell
        /// </summary>
        public int PaddingTop
        {
            get { return this.Implementation.PaddingTop; }
            set { this.Implementation.PaddingTop = value; }
        }

        /// <summary>
        /// gets a value indicating the pinned status of the row.
        /// </summary>
        public PinnedPositions Pinned
        {
            get { return this.Implementation.Pinned; }
        }

        /// <summary>
        /// gets or sets a value indicating the background that should be applied to a pinned row.
        /// </summary>
        public Infragistics.XamarinForms.Brush PinnedRowBackground
        {
            get { return XFAPIConverter.ConvertInternal(this.Implementation.PinnedRowBackground); }
            set { this.Implementation.PinnedRowBackground = XFAPIConverter.ConvertInternal(value); }
        }

        /// <summary>
        /// gets or sets the opacity that should be applied to a pinned row.
        /// </summary>
        public double PinnedRowOpacity
        {
            get { return this.Implementation.PinnedRowOpacity; }
            set { this.Implementation.PinnedRowOpacity = value; }
        }

        /// <summary>
        /// gets or sets the current value being edited.
        /// </summary>
        public string RenderValue
        {
            get { return this.Implementation.RenderValue; }
            set { this.Implementation.RenderValue = value; }
        }

        /// <summary>
        /// gets the row item object that the current data in this cell corresponds.
        /// </summary>
        public object RowItem
        {
            get { return this.Implementation.RowItem; }
        }

        /// <summary>
        /// gets or sets the brush to use to draw the background of the cell when the cell is selected.
        /// </summary>
        public Infragistics.XamarinForms.Brush SelectedBackground
        {
            get { return XFAPIConverter.ConvertInternal(this.Implementation.SelectedBackground); }
            set { this.Implementation.SelectedBackground = XFAPIConverter.ConvertInternal(value); }
        }

        /// <summary>
        /// gets the combined selected status for the cell.
        /// </summary>
        public double SelectedStatus
        {
            get { return this.Implementation.SelectedStatus; }
        }

        /// <summary>
        /// gets a value indicating the direction this column is sorted in.
        /// </summary>
        public ColumnSortDirection SortDirection
        {
            get { return this.Implementation.SortDirection; }
        }

        /// <summary>
        /// gets or sets the color of the sort indicator
        /// </summary>
        public Infragistics.XamarinForms.Brush SortIndicatorColor
        {
            get { return XFAPIConverter.ConvertInternal(this.Implementation.SortIndicatorColor); }
            set { this.Implementation.SortIndicatorColor = XFAPIConverter.ConvertInternal(value); }
        }

        /// <summary>
        /// gets or sets the brush to use to draw the background of the cell.
        /// </summary>
        public Infragistics.XamarinForms.Brush StickyRowBackground
        {
            get { return XFAPIConverter.ConvertInternal(this.Implementation.StickyRowBackground); }
            set { this.Implementation.StickyRowBackground = XFAPIConverter.ConvertInternal(value); }
        }

        /// <summary>
        /// The key of the culmn style to be applied to this cell
        /// </summary>
        public string StyleKey
        {
            get { return this.Implementation.StyleKey; }
        }

        /// <summary>
        /// gets or sets the a color to use to set the text color of the cell content if it is a text view.
        /// </summary>
        public Infragistics.XamarinForms.Brush TextColor
        {
            get { return XFAPIConverter.ConvertInternal(this.Implementation.TextColor); }
            set { this.Implementation.TextColor = XFAPIConverter.ConvertInternal(value); }
        }

        /// <summary>
        /// gets or sets the vertical alignment of the cell content view.
        /// </summary>
        public CellContentVerticalAlignment VerticalAlignment
        {
            get { return this.Implementation.VerticalAlignment; }
            set { this.Implementation.VerticalAlignment = value; }
        }

        /// <summary>
        /// gets or sets the percentage of internal width/height/etc. for which the cell content should be offscreen.
        /// </summary>
        public double VirtualizationPercentage
        {
            get { return this.Implementation.VirtualizationPercentage; }
            set { this.Implementation.VirtualizationPercentage = value; }
        }

        /// <summary>
        /// gets the horizontal width of the cell within the view port.
        /// </summary>
        public int Width
        {
            get { return this.Implementation.Width; }
        }

        /// <summary>
        /// Named values are held by the model; this method and the ones below only forward to it.
        /// </summary>
        public object GetNamedValue(string valueName)
        {
            return this.Implementation.GetNamedValue(valueName);
        }

        public bool HasNamedValue(string valueName)
        {
            return this.Implementation.HasNamedValue(valueName);
        }

        /// <summary>
        /// determines whether the specified dynamic property is dirty.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public bool IsCustomFieldDirty(string propertyName)
        {
            // Checks dynamic fields that are not among the named property constants above.
            return this.Implementation.IsCustomFieldDirty(propertyName);
        }

        /// <summary>
        /// determines whether the specified property is dirty.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public bool IsDirty(string propertyName)
        {
            return this.Implementation.IsDirty(propertyName);
        }

        /// <summary>
        /// determines whether the specified property is dirty.
        /// </summary>
        /// <param name="propertyId"></param>
        /// <returns></returns>
        public bool IsDirtyById(int propertyId)
        {
            // Checks dirtiness by numeric id rather than by name; the ids are defined by the
            // model.
            return this.Implementation.IsDirtyById(propertyId);
        }

        private void OnCreateImplementation()
        {
            this.Implementation.PropertyChanged += this.Implementation_PropertyChanged;
            this.Implementation.CellReconciling += this.Implementation_CellReconciling;
        }

        /// <summary>
        /// Reconciling is the only point where queued notifications reach subscribers. Between
        /// reconciles, app code sees no PropertyChanged events even though the model has changed.
        /// </summary>
        private void Implementation_CellReconciling(CellModel model)
        {
            this.FlushChangedProperties();
        }

        /// <summary>
        /// Model changes are only queued while something is subscribed to PropertyChanged. Changes
        /// made before the first subscriber attaches are dropped, not replayed. Duplicates are
        /// kept, so a property that changes twice between reconciles is raised twice.
        /// </summary>
        private void Implementation_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
            {
                _changedProperties.Add(e.PropertyName);
            }
        }

        /// <summary>
        /// Raises the queued property names in the order they arrived. If nobody is subscribed, it
        /// returns without clearing the queue, so names queued earlier stay pending until a
        /// subscriber exists and the next reconcile happens.
        /// </summary>
        internal void FlushChangedProperties()
        {
            if (this.PropertyChanged == null)
            {
                return;
            }
            if (_changedProperties.Count == 0)
            {
                return;
            }
            // The queue is copied and cleared before any handler runs. A handler that changes the
            // model therefore adds to a fresh queue instead of altering the list being walked, and
            // those names go out on the following reconcile.
            List<string> names = new List<string>(_changedProperties);
            _changedProperties.Clear();

            for (int i = 0; i < names.Count; i++)
            {
                // Handlers run synchronously on the thread that triggered the reconcile, one event
                // per queued name; once a handler has removed the last subscriber the rest go
                // unraised.
                this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(names[i]));
            }
        }

        /// <summary>
        /// removes a named value set on a cell, allowing for lookups from the cell column, cell row, and cell column group collections.
        /// </summary>
        /// <param name="valueName"></param>
        public void RemoveNamedValue(string valueName)
        {
            this.Implementation.RemoveNamedValue(valueName);
        }

        /// <summary>
        /// sets a named value on the cell for the specified name
        /// </summary>
        /// <param name="valueName"></param>
        /// <param name="value"></param>
        public void SetNamedValue(string valueName, object value)
        {
            this.Implementation.SetNamedValue(valueName, value);
        }

        #region Extras

        /// <summary>
        /// True only when the content is dirty and at least one of the two alignment properties is
        /// dirty. Other dirty properties never trigger an alignment update.
        /// </summary>
        public bool ShouldUpdateAlignment()
        {
            if (this.IsContentDirty)
            {
                if (
                    this.IsDirty(CellInfo.HorizontalAlignmentPropertyName)
                    ||
                    this.IsDirty(CellInfo.VerticalAlignmentPropertyName)
                    )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Maps the cell's horizontal alignment to layout options. Stretch maps to CenterAndExpand
        /// rather than a fill option. Any value not listed falls back to Start. The checks are
        /// independent, but at most one can match a given value.
        /// </summary>
        public Xamarin.Forms.LayoutOptions GetCurrentHorizontalAlignment()
        {
            var alignment = this.HorizontalAlignment;
            Xamarin.Forms.LayoutOptions result = Xamarin.Forms.LayoutOptions.Start;
            if (alignment == CellContentHorizontalAlignment.Left)
            {
                result = Xamarin.Forms.LayoutOptions.Start;
            }
            if (alignment == CellContentHorizontalAlignment.Center)
            {
                result = Xamarin.Forms.LayoutOptions.Center;
            }
            if (alignment == CellContentHorizontalAlignment.Stretch)
            {
                result = Xamarin.Forms.LayoutOptions.CenterAndExpand;
            }
            if (alignment == CellContentHorizontalAlignment.Right)
            {
                result = Xamarin.Forms.LayoutOptions.End;
            }
            return result;
        }

        /// <summary>
        /// Vertical counterpart of GetCurrentHorizontalAlignment, with the same mapping: Stretch
        /// gives CenterAndExpand and unlisted values give Start.
        /// </summary>
        public Xamarin.Forms.LayoutOptions GetCurrentVerticalAlignment()
        {
            var alignment = this.VerticalAlignment;
            Xamarin.Forms.LayoutOptions result = Xamarin.Forms.LayoutOptions.Start;
            if (alignment == CellContentVerticalAlignment.Top)
            {
                result = Xamarin.Forms.LayoutOptions.Start;
            }
            if (alignment == CellContentVerticalAlignment.Center)
            {
                result = Xamarin.Forms.LayoutOptions.Center;
            }
            if (alignment == CellContentVerticalAlignment.Stretch)
            {
                result = Xamarin.Forms.LayoutOptions.CenterAndExpand;
            }
            if (alignment == CellContentVerticalAlignment.Bottom)
            {
                result = Xamarin.Forms.LayoutOptions.End;
            }
            return result;
        }

        /// <summary>
        /// TextAlignment has no stretch value, so Stretch centres the text. Unlisted values fall
        /// back to Start.
        /// </summary>
        public Xamarin.Forms.TextAlignment GetCurrentHorizontalTextAlignment()
        {
            var alignment = this.HorizontalAlignment;
            Xamarin.Forms.TextAlignment result = Xamarin.Forms.TextAlignment.Start;
            if (alignment == CellContentHorizontalAlignment.Left)
            {
                result = Xamarin.Forms.TextAlignment.Start;
            }
            if (alignment == CellContentHorizontalAlignment.Center)
            {
                result = Xamarin.Forms.TextAlignment.Center;
            }
            if (alignment == CellContentHorizontalAlignment.Stretch)
            {
                result = Xamarin.Forms.TextAlignment.Center;
            }
            if (alignment == CellContentHorizontalAlignment.Right)
            {
                result = Xamarin.Forms.TextAlignment.End;
            }
            return result;
        }

        /// <summary>
        /// Vertical counterpart of GetCurrentHorizontalTextAlignment. Stretch centres the text and
        /// unlisted values give Start.
        /// </summary>
        public Xamarin.Forms.TextAlignment GetCurrentVerticalTextAlignment()
        {
            var alignment = this.VerticalAlignment;
            Xamarin.Forms.TextAlignment result = Xamarin.Forms.TextAlignment.Start;
            if (alignment == CellContentVerticalAlignment.Top)
            {
                result = Xamarin.Forms.TextAlignment.Start;
            }
            if (alignment == CellContentVerticalAlignment.Center)
            {
                result = Xamarin.Forms.TextAlignment.Center;
            }
            if (alignment == CellContentVerticalAlignment.Stretch)
            {
                result = Xamarin.Forms.TextAlignment.Center;
            }
            if (alignment == CellContentVerticalAlignment.Bottom)
            {
                result = Xamarin.Forms.TextAlignment.End;
            }
            return result;
        }

        /// <summary>
        /// Sets the view's opacity from ContentOpacity reduced by the virtualization percentage. It
        /// runs when the content is dirty and either of those two properties is dirty, or whenever
        /// forceUpdate is true.
        /// </summary>
        public void EnsureOpacityForView(Xamarin.Forms.View view, bool forceUpdate)
        {
            if (this.IsContentDirty || forceUpdate)
            {
                if (this.IsDirty(CellInfo.ContentOpacityPropertyName) || this.IsDirty(CellInfo.VirtualizationPercentagePropertyName)
                    || forceUpdate
                    )
                {
                    // The percentage is clamped to 0..1 so the factor below never goes negative or
                    // above 1. For example, 1.5 becomes 1 and -0.2 becomes 0.
                    double virtualizationPercentage = Math.Min(1.0, Math.Max(0, this.VirtualizationPercentage));

                    // Example: ContentOpacity 0.8 with percentage 0.25 gives 0.8 * 0.75 = 0.6. A
                    // percentage of 1 gives 0, and 0 leaves ContentOpacity unchanged.
                    double opacity = this.ContentOpacity * (1 - virtualizationPercentage);
                    view.Opacity = (float)opacity;
                }
            }
        }

        /// <summary>
        /// Sets text alignment inside a Label. Other view types pass through unchanged even when
        /// forced.
        /// </summary>
        public void EnsureContentAlignmentForView(Xamarin.Forms.View view, bool forceUpdate)
        {
            if ((this.IsContentDirty && this.ShouldUpdateAlignment()) || forceUpdate)
            {
                var label = view as Xamarin.Forms.Label;
                if (label != null)
                {
                    label.HorizontalTextAlignment = this.GetCurrentHorizontalTextAlignment();
                    label.VerticalTextAlignment = this.GetCurrentVerticalTextAlignment();
                }
            }
        }

        /// <summary>
        /// Sets HorizontalOptions and VerticalOptions on any view from the cell's alignment
        /// settings.
        /// </summary>
        public void EnsureLayoutAlignmentForView(Xamarin.Forms.View view, bool forceUpdate)
        {
            if ((this.IsContentDirty && this.ShouldUpdateAlignment()) || forceUpdate)
            {
                view.HorizontalOptions = this.GetCurrentHorizontalAlignment();
                view.VerticalOptions = this.GetCurrentVerticalAlignment();
            }
        }

        /// <summary>
        /// Copies family, size and attributes to a Label when the font info is dirty, or when
        /// forced. Views that are not labels are ignored.
        /// </summary>
        public void EnsureFontForTextView(Xamarin.Forms.View view, bool forceUpdate)
        {
            var textView = view as Xamarin.Forms.Label;
            if ((this.IsContentDirty || forceUpdate) && textView != null)
            {
                if (this.IsDirty(CellInfo.FontInfoPropertyName) || forceUpdate)
                {
                    if (this.Implementation.FontInfo == null)
                    {
                        FontUtil.GetDefaultFont();
                    }
                    textView.FontFamily = this.FontFamily;
                    // A size of zero or less is not applied, so the label keeps whatever size it
                    // already had.
                    if (this.FontSize > 0)
                    {
                        textView.FontSize = this.FontSize;
                    }
                    textView.FontAttributes = this.FontAttributes;
                }
            }
        }

        /// <summary>
        /// Applies opacity, alignment and font to a cell's content view. The whole method is gated
        /// on IsContentDirty, so forceUpdate alone does nothing when the content is clean. Inside
        /// that gate, forceUpdate skips the per-property dirty checks.
        /// </summary>
        public void EnsureStandardPropertiesForView(Xamarin.Forms.View view, bool preferContentAlignment, bool forceUpdate)
        {
            if (this.IsContentDirty)
            {
                // Opacity is applied to every kind of view, before the type-specific steps.
                this.EnsureOpacityForView(view, forceUpdate);
                // Labels can align their text inside their own bounds, or be positioned as a
                // whole. preferContentAlignment picks one; the other is left untouched.
                if (view is Xamarin.Forms.Label)
                {
                    if (preferContentAlignment)
                    {
                        this.EnsureContentAlignmentForView(view, forceUpdate);
                    }
                    else
                    {
                        this.EnsureLayoutAlignmentForView(view, forceUpdate);
                    }
                    // Font settings are only meaningful for labels.
                    this.EnsureFontForTextView(view, forceUpdate);
                }
                else
                {
                    // Non-label views can only be positioned through layout options.
                    this.EnsureLayoutAlignmentForView(view, forceUpdate);
                }
            }
        }
        #endregion
    }
}

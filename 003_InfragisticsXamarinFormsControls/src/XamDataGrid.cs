/*
 * Holds each grid setting as a Xamarin.Forms bindable property and forwards actions and events to
 * an implementation object that InitializeImplementation attaches later. Writable settings are
 * built by the Create helper, whose validation callback records each assigned property's name with
 * MarkHasValue; the three Actual properties are read-only and skip that step. The constructor
 * gives every instance its own column, description, selection, pinning and responsive collections.
 * Until an implementation is attached, each action method returns a fallback of false, -1 or null,
 * or does nothing, and none of the grid's events can fire; once attached, implementation events
 * are re-raised with the grid as sender.
 */
using System;
using Infragistics.Controls.Grid;
using Infragistics.Core.Controls.DataSource;
using Infragistics.XamarinForms.Controls;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// The data grid: rows of the ItemsSource's items, one cell a column. Each setting is a
    /// bindable property recorded with MarkHasValue when set, so only set values are copied to
    /// the native grid. The calls that need the rendered grid, and its events, go through the
    /// implementation object the renderer's mediator attaches; before that the calls do nothing.
    /// </summary>
    public class XamDataGrid : ViewBase
    {
        /// <summary>
        /// The key is internal, so only code in this assembly can write ActualDataSource with
        /// SetValue(key, value); outside code holds only the public BindableProperty, and
        /// Xamarin.Forms throws when a read-only property is set without its key. These properties
        /// are made with CreateReadOnly instead of Create, so writing them never calls
        /// MarkHasValue.
        /// </summary>
        internal static readonly BindablePropertyKey ActualDataSourcePropertyKey = BindableProperty.CreateReadOnly(nameof(ActualDataSource), typeof(object), typeof(XamDataGrid), null);
        /// <summary>
        /// Readers and bindings use this public field; it is the same object as the key's
        /// BindableProperty, so a value written through the key is what GetValue returns here.
        /// </summary>
        public static readonly BindableProperty ActualDataSourceProperty = ActualDataSourcePropertyKey.BindableProperty;
        /// <summary>
        /// Kept apart from PrimaryKey: PrimaryKey stores what was assigned to it, while this
        /// read-only value changes only through its internal key.
        /// </summary>
        internal static readonly BindablePropertyKey ActualPrimaryKeyPropertyKey = BindableProperty.CreateReadOnly(nameof(ActualPrimaryKey), typeof(string[]), typeof(XamDataGrid), null);
        public static readonly BindableProperty ActualPrimaryKeyProperty = ActualPrimaryKeyPropertyKey.BindableProperty;
        /// <summary>
        /// Until it is written, ActualVisibleRegion reads as default(Rectangle), whose X, Y, Width
        /// and Height are all 0.
        /// </summary>
        internal static readonly BindablePropertyKey ActualVisibleRegionPropertyKey = BindableProperty.CreateReadOnly(nameof(ActualVisibleRegion), typeof(Rectangle), typeof(XamDataGrid), default(Rectangle));
        public static readonly BindableProperty ActualVisibleRegionProperty = ActualVisibleRegionPropertyKey.BindableProperty;

        /// <summary>
        /// Each writable setting goes through Create, so the default given here is what the getter
        /// returns until a value is assigned; reading a default never calls MarkHasValue, because
        /// only assignment runs the validation callback.
        /// </summary>
        public static readonly BindableProperty ActivationModeProperty = Create(nameof(ActivationMode), typeof(GridActivationMode), GridActivationMode.Cell);
        public static readonly BindableProperty ActiveCellProperty = Create(nameof(ActiveCell), typeof(GridCellPosition), null);
        /// <summary>
        /// AnimationSettings and ColumnAnimationSettings hold settings objects with null defaults;
        /// assigning one stores that object, so later changes to its own members do not pass
        /// through this grid's SetValue and do not call MarkHasValue again.
        /// </summary>
        public static readonly BindableProperty AnimationSettingsProperty = Create(nameof(AnimationSettings), typeof(GridAnimationSettings), null);
        /// <summary>
        /// Because MarkHasValue runs during validation, assigning a value equal to the default,
        /// such as AutoGenerateColumns = true, still records the property as set, so an explicit
        /// default and an untouched one are not the same to the grid.
        /// </summary>
        public static readonly BindableProperty AutoGenerateColumnsProperty = Create(nameof(AutoGenerateColumns), typeof(bool), true);
        public static readonly BindableProperty CellBackgroundProperty = Create(nameof(CellBackground), typeof(Brush), null);
        public static readonly BindableProperty CellDataLoadedAnimationModeProperty = Create(nameof(CellDataLoadedAnimationMode), typeof(CellDataLoadedAnimationMode), CellDataLoadedAnimationMode.Auto);
        public static readonly BindableProperty CellFontAttributesProperty = Create(nameof(CellFontAttributes), typeof(FontAttributes), FontAttributes.None);
        public static readonly BindableProperty CellFontFamilyProperty = Create(nameof(CellFontFamily), typeof(string), null);
        /// <summary>
        /// The font size settings default to double.NaN; NaN never equals itself, so code testing
        /// for it must use double.IsNaN rather than ==.
        /// </summary>
        public static readonly BindableProperty CellFontSizeProperty = Create(nameof(CellFontSize), typeof(double), double.NaN);
        public static readonly BindableProperty CellSelectedBackgroundProperty = Create(nameof(CellSelectedBackground), typeof(Brush), null);
        public static readonly BindableProperty CellSelectionAnimationModeProperty = Create(nameof(CellSelectionAnimationMode), typeof(CellSelectionAnimationMode), CellSelectionAnimationMode.Auto);
        public static readonly BindableProperty CellTextColorProperty = Create(nameof(CellTextColor), typeof(Brush), null);
        public static readonly BindableProperty ColumnAddingAnimationModeProperty = Create(nameof(ColumnAddingAnimationMode), typeof(ColumnAddingAnimationMode), ColumnAddingAnimationMode.Auto);
        public static readonly BindableProperty ColumnAnimationSettingsProperty = Create(nameof(ColumnAnimationSettings), typeof(GridColumnAnimationSettings), null);
        public static readonly BindableProperty ColumnExchangingAnimationModeProperty = Create(nameof(ColumnExchangingAnimationMode), typeof(ColumnExchangingAnimationMode), ColumnExchangingAnimationMode.Auto);
        public static readonly BindableProperty ColumnHidingAnimationModeProperty = Create(nameof(ColumnHidingAnimationMode), typeof(ColumnHidingAnimationMode), ColumnHidingAnimationMode.Auto);
        public static readonly BindableProperty ColumnMovingAnimationModeProperty = Create(nameof(ColumnMovingAnimationMode), typeof(ColumnMovingAnimationMode), ColumnMovingAnimationMode.Auto);
        public static readonly BindableProperty ColumnPropertyUpdatingAnimationModeProperty = Create(nameof(ColumnPropertyUpdatingAnimationMode), typeof(ColumnPropertyUpdatingAnimationMode), ColumnPropertyUpdatingAnimationMode.Auto);
        public static readonly BindableProperty ColumnShowingAnimationModeProperty = Create(nameof(ColumnShowingAnimationMode), typeof(ColumnShowingAnimationMode), ColumnShowingAnimationMode.Auto);
        /// <summary>
        /// Array settings default to null, not to an empty array, so code reading
        /// DataSourceDesiredProperties, PrimaryKey or ActualPrimaryKey must handle null.
        /// </summary>
        public static readonly BindableProperty DataSourceDesiredPropertiesProperty = Create(nameof(DataSourceDesiredProperties), typeof(string[]), null);
        /// <summary>
        /// DefaultColumnMinWidth defaults to double.NaN while DefaultColumnWidth is a ColumnWidth
        /// object defaulting to null; the two are stored and marked separately.
        /// </summary>
        public static readonly BindableProperty DefaultColumnMinWidthProperty = Create(nameof(DefaultColumnMinWidth), typeof(double), double.NaN);
        public static readonly BindableProperty DefaultColumnWidthProperty = Create(nameof(DefaultColumnWidth), typeof(ColumnWidth), null);
        public static readonly BindableProperty GroupHeaderDisplayModeProperty = Create(nameof(GroupHeaderDisplayMode), typeof(GroupHeaderDisplayMode), GroupHeaderDisplayMode.Combined);
        public static readonly BindableProperty GroupSummaryDisplayModeProperty = Create(nameof(GroupSummaryDisplayMode), typeof(GroupSummaryDisplayMode), GroupSummaryDisplayMode.None);
        public static readonly BindableProperty HeaderBackgroundProperty = Create(nameof(HeaderBackground), typeof(Brush), null);
        public static readonly BindableProperty HeaderClickActionProperty = Create(nameof(HeaderClickAction), typeof(HeaderClickAction), HeaderClickAction.SortByMultipleColumnsTriState);
        /// <summary>
        /// Cell, header, section header and summary font attributes each default to
        /// FontAttributes.None and are stored independently; setting CellFontAttributes leaves
        /// HeaderFontAttributes unchanged and unmarked.
        /// </summary>
        public static readonly BindableProperty HeaderFontAttributesProperty = Create(nameof(HeaderFontAttributes), typeof(FontAttributes), FontAttributes.None);
        public static readonly BindableProperty HeaderFontFamilyProperty = Create(nameof(HeaderFontFamily), typeof(string), null);
        public static readonly BindableProperty HeaderFontSizeProperty = Create(nameof(HeaderFontSize), typeof(double), double.NaN);
        /// <summary>
        /// Integer sizes such as HeaderHeight, HeaderSeparatorWidth, RowHeight and
        /// RowSeparatorHeight default to 0 and are not range-checked: the validation callback
        /// accepts negative values as readily as positive ones.
        /// </summary>
        public static readonly BindableProperty HeaderHeightProperty = Create(nameof(HeaderHeight), typeof(int), 0);
        public static readonly BindableProperty HeaderSeparatorProperty = Create(nameof(HeaderSeparator), typeof(HeaderSeparator), null);
        public static readonly BindableProperty HeaderSeparatorBackgroundProperty = Create(nameof(HeaderSeparatorBackground), typeof(Brush), null);
        public static readonly BindableProperty HeaderSeparatorWidthProperty = Create(nameof(HeaderSeparatorWidth), typeof(int), 0);
        public static readonly BindableProperty HeaderSortIndicatorColorProperty = Create(nameof(HeaderSortIndicatorColor), typeof(Brush), null);
        /// <summary>
        /// HeaderSortIndicatorStyle defaults to the enum member SortIndicatorStyle.Unset, since an
        /// enum setting cannot hold null.
        /// </summary>
        public static readonly BindableProperty HeaderSortIndicatorStyleProperty = Create(nameof(HeaderSortIndicatorStyle), typeof(SortIndicatorStyle), SortIndicatorStyle.Unset);
        public static readonly BindableProperty HeaderTextColorProperty = Create(nameof(HeaderTextColor), typeof(Brush), null);
        /// <summary>
        /// Inset defaults to default(Thickness), with all four sides 0.
        /// </summary>
        public static readonly BindableProperty InsetProperty = Create(nameof(Inset), typeof(Thickness), default(Thickness));
        /// <summary>
        /// IsFilterUIEnabled is the only Is setting that starts false; the other Is settings, the
        /// ReactsTo settings and AutoGenerateColumns start true.
        /// </summary>
        public static readonly BindableProperty IsFilterUIEnabledProperty = Create(nameof(IsFilterUIEnabled), typeof(bool), false);
        public static readonly BindableProperty IsGroupExpandedDefaultProperty = Create(nameof(IsGroupExpandedDefault), typeof(bool), true);
        public static readonly BindableProperty IsGroupRowStickyProperty = Create(nameof(IsGroupRowSticky), typeof(bool), true);
        public static readonly BindableProperty IsHeaderSeparatorVisibleProperty = Create(nameof(IsHeaderSeparatorVisible), typeof(bool), true);
        public static readonly BindableProperty IsPlaceholderRenderingEnabledProperty = Create(nameof(IsPlaceholderRenderingEnabled), typeof(bool), true);
        /// <summary>
        /// ItemsSource is typed object, so any value, null included, passes both the type check
        /// Xamarin.Forms makes on SetValue and the validation callback.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = Create(nameof(ItemsSource), typeof(object), null);
        /// <summary>
        /// LastStickyRowBackground, StickyRowBackground, PinnedRowBackground and the RowSeparator
        /// row brushes are separate settings with null defaults; each stays unmarked until assigned
        /// itself.
        /// </summary>
        public static readonly BindableProperty LastStickyRowBackgroundProperty = Create(nameof(LastStickyRowBackground), typeof(Brush), null);
        public static readonly BindableProperty PinnedAreaSeparatorWidthProperty = Create(nameof(PinnedAreaSeparatorWidth), typeof(int), 0);
        public static readonly BindableProperty PinnedRowBackgroundProperty = Create(nameof(PinnedRowBackground), typeof(Brush), null);
        /// <summary>
        /// PinnedRowOpacity defaults to 1.0 and, like every double setting here, accepts any value,
        /// including values outside 0 to 1 and NaN.
        /// </summary>
        public static readonly BindableProperty PinnedRowOpacityProperty = Create(nameof(PinnedRowOpacity), typeof(double), 1.0);
        public static readonly BindableProperty PrimaryKeyProperty = Create(nameof(PrimaryKey), typeof(string[]), null);
        /// <summary>
        /// The three ReactsTo settings are stored apart from the FilterExpressions,
        /// GroupDescriptions and SortDescriptions collections; setting one does not touch its
        /// collection.
        /// </summary>
        public static readonly BindableProperty ReactsToFilterChangesProperty = Create(nameof(ReactsToFilterChanges), typeof(bool), true);
        public static readonly BindableProperty ReactsToGroupChangesProperty = Create(nameof(ReactsToGroupChanges), typeof(bool), true);
        public static readonly BindableProperty ReactsToSortChangesProperty = Create(nameof(ReactsToSortChanges), typeof(bool), true);
        public static readonly BindableProperty RowHeightProperty = Create(nameof(RowHeight), typeof(int), 0);
        public static readonly BindableProperty RowSelectionAnimationModeProperty = Create(nameof(RowSelectionAnimationMode), typeof(RowSelectionAnimationMode), RowSelectionAnimationMode.Auto);
        public static readonly BindableProperty RowSeparatorProperty = Create(nameof(RowSeparator), typeof(RowSeparator), null);
        public static readonly BindableProperty RowSeparatorBackgroundProperty = Create(nameof(RowSeparatorBackground), typeof(Brush), null);
        public static readonly BindableProperty RowSeparatorHeightProperty = Create(nameof(RowSeparatorHeight), typeof(int), 0);
        public static readonly BindableProperty RowSeparatorLastStickyRowBackgroundProperty = Create(nameof(RowSeparatorLastStickyRowBackground), typeof(Brush), null);
        public static readonly BindableProperty RowSeparatorPinnedRowBackgroundProperty = Create(nameof(RowSeparatorPinnedRowBackground), typeof(Brush), null);
        public static readonly BindableProperty RowSeparatorStickyRowBackgroundProperty = Create(nameof(RowSeparatorStickyRowBackground), typeof(Brush), null);
        public static readonly BindableProperty SectionHeaderProperty = Create(nameof(SectionHeader), typeof(SectionHeader), null);
        public static readonly BindableProperty SectionHeaderBackgroundProperty = Create(nameof(SectionHeaderBackground), typeof(Brush), null);
        public static readonly BindableProperty SectionHeaderFontAttributesProperty = Create(nameof(SectionHeaderFontAttributes), typeof(FontAttributes), FontAttributes.None);
        public static readonly BindableProperty SectionHeaderFontFamilyProperty = Create(nameof(SectionHeaderFontFamily), typeof(string), null);
        public static readonly BindableProperty SectionHeaderFontSizeProperty = Create(nameof(SectionHeaderFontSize), typeof(double), double.NaN);
        public static readonly BindableProperty SectionHeaderSelectedBackgroundProperty = Create(nameof(SectionHeaderSelectedBackground), typeof(Brush), null);
        public static readonly BindableProperty SectionHeaderTextColorProperty = Create(nameof(SectionHeaderTextColor), typeof(Brush), null);
        public static readonly BindableProperty SelectionModeProperty = Create(nameof(SelectionMode), typeof(GridSelectionMode), GridSelectionMode.None);
        public static readonly BindableProperty StickyRowBackgroundProperty = Create(nameof(StickyRowBackground), typeof(Brush), null);
        public static readonly BindableProperty SummaryFontAttributesProperty = Create(nameof(SummaryFontAttributes), typeof(FontAttributes), FontAttributes.None);
        public static readonly BindableProperty SummaryFontFamilyProperty = Create(nameof(SummaryFontFamily), typeof(string), null);
        public static readonly BindableProperty SummaryFontSizeProperty = Create(nameof(SummaryFontSize), typeof(double), double.NaN);
        /// <summary>
        /// Summary brushes come in Root and Section variants, each with its own background,
        /// selected background, text and name text colors; setting a Root brush leaves the matching
        /// Section brush unset.
        /// </summary>
        public static readonly BindableProperty SummaryRootBackgroundProperty = Create(nameof(SummaryRootBackground), typeof(Brush), null);
        public static readonly BindableProperty SummaryRootNameTextColorProperty = Create(nameof(SummaryRootNameTextColor), typeof(Brush), null);
        public static readonly BindableProperty SummaryRootSelectedBackgroundProperty = Create(nameof(SummaryRootSelectedBackground), typeof(Brush), null);
        public static readonly BindableProperty SummaryRootTextColorProperty = Create(nameof(SummaryRootTextColor), typeof(Brush), null);
        public static readonly BindableProperty SummaryRowRootProperty = Create(nameof(SummaryRowRoot), typeof(SummaryRowRoot), null);
        public static readonly BindableProperty SummaryRowSectionProperty = Create(nameof(SummaryRowSection), typeof(SummaryRowSection), null);
        public static readonly BindableProperty SummaryScopeProperty = Create(nameof(SummaryScope), typeof(SummaryScope), SummaryScope.Root);
        public static readonly BindableProperty SummarySectionBackgroundProperty = Create(nameof(SummarySectionBackground), typeof(Brush), null);
        public static readonly BindableProperty SummarySectionFontAttributesProperty = Create(nameof(SummarySectionFontAttributes), typeof(FontAttributes), FontAttributes.None);
        public static readonly BindableProperty SummarySectionFontFamilyProperty = Create(nameof(SummarySectionFontFamily), typeof(string), null);
        public static readonly BindableProperty SummarySectionFontSizeProperty = Create(nameof(SummarySectionFontSize), typeof(double), double.NaN);
        public static readonly BindableProperty SummarySectionNameTextColorProperty = Create(nameof(SummarySectionNameTextColor), typeof(Brush), null);
        public static readonly BindableProperty SummarySectionSelectedBackgroundProperty = Create(nameof(SummarySectionSelectedBackground), typeof(Brush), null);
        public static readonly BindableProperty SummarySectionTextColorProperty = Create(nameof(SummarySectionTextColor), typeof(Brush), null);
        /// <summary>
        /// The static constructor runs once, before the first XamDataGrid is created or a static
        /// member is used, so the registration Init call precedes every instance; the static
        /// property fields above are initialized before this body runs.
        /// </summary>
        static XamDataGrid()
        {
            DataGridXfRendererExternalObjectRegistration.Init();
        }

        /// <summary>
        /// Every grid gets its own collection instances. PinnedItems and SelectedItems share the
        /// type GridSelectedItemsCollection, as do PinnedKeys and SelectedKeys, but they are never
        /// the same object.
        /// </summary>
        public XamDataGrid()
        {
            // These properties are get-only, so the instances made here are the only ones the grid
            // ever has: callers change their contents and cannot replace them.
            Columns = new GridColumnCollection();
            FilterExpressions = new FilterExpressionCollection();
            GroupDescriptions = new ColumnGroupDescriptionCollection();
            PinnedItems = new GridSelectedItemsCollection();
            PinnedKeys = new GridSelectedKeysCollection();
            ResponsiveStates = new ResponsiveStatesCollection();
            SelectedCellRanges = new GridSelectedCellRangesCollection();
            SelectedCells = new GridSelectedCellsCollection();
            // SelectedCells, SelectedCellRanges, SelectedItems and SelectedKeys are four distinct
            // collections; creating them here does not link them to one another.
            SelectedItems = new GridSelectedItemsCollection();
            SelectedKeys = new GridSelectedKeysCollection();
            SortDescriptions = new ColumnSortDescriptionCollection();
            SummaryDescriptions = new ColumnSummaryDescriptionCollection();
        }

        /// <summary>
        /// Every writable setting records itself as set when a value is assigned; no value is
        /// rejected.
        /// </summary>
        private static BindableProperty Create(string name, Type type, object defaultValue)
        {
            // Xamarin.Forms calls validateValue each time a value is assigned, through SetValue or
            // a binding, before the value is stored, and would throw ArgumentException if it
            // returned false. The lambda captures name, so each property records its own name, not
            // the last one created.
            return BindableProperty.Create(name, type, typeof(XamDataGrid), defaultValue, BindingMode.OneWay, validateValue: (o, v) =>
            {
                ((XamDataGrid)o).MarkHasValue(name);
                return true;
            });
        }

        /// <summary>
        /// These events are raised only by the On handlers at the end of the class, which are
        /// hooked to the implementation; with no implementation attached none of them can fire.
        /// </summary>
        public event GridActiveCellChangedEventHandler ActiveCellChanged;
        public event GridCellEventHandler CellClicked;
        /// <summary>
        /// The column animation events come in Canceled and Completed pairs for each kind of
        /// change: exchanging, hiding, moving and showing.
        /// </summary>
        public event EventHandler<EventArgs> ColumnExchangingAnimationCanceled;
        public event EventHandler<EventArgs> ColumnExchangingAnimationCompleted;
        public event ColumnHiddenChanged ColumnHiddenChanged;
        public event EventHandler<EventArgs> ColumnHidingAnimationCanceled;
        public event EventHandler<EventArgs> ColumnHidingAnimationCompleted;
        public event EventHandler<EventArgs> ColumnMovingAnimationCanceled;
        public event EventHandler<EventArgs> ColumnMovingAnimationCompleted;
        public event GridColumnsAutoGeneratedEventHandler ColumnsAutoGenerated;
        public event EventHandler<EventArgs> ColumnShowingAnimationCanceled;
        public event EventHandler<EventArgs> ColumnShowingAnimationCompleted;
        public event GridFilterExpressionsChanged FilterExpressionsChanged;
        public event GridFilterExpressionsChanging FilterExpressionsChanging;
        public event GridGroupDescriptionsChangedEventHandler GroupDescriptionsChanged;
        public event GridSelectedCellRangesChangedEventHandler SelectedCellRangesChanged;
        public event GridSelectedCellsChangedEventHandler SelectedCellsChanged;
        public event GridSelectedItemsChangedEventHandler SelectedItemsChanged;
        public event GridSelectedKeysChangedEventHandler SelectedKeysChanged;
        public event GridSortDescriptionsChangedEventHandler SortDescriptionsChanged;

        /// <summary>The data the native grid shows, set by the renderer.</summary>
        public object ActualDataSource { get { return GetValue(ActualDataSourceProperty); } }
        /// <summary>
        /// ActualPrimaryKey and ActualVisibleRegion have getters only; their values change solely
        /// through the internal keys declared at the top.
        /// </summary>
        public string[] ActualPrimaryKey { get { return (string[])GetValue(ActualPrimaryKeyProperty); } }
        public Rectangle ActualVisibleRegion { get { return (Rectangle)GetValue(ActualVisibleRegionProperty); } }

        /// <summary>
        /// Each getter casts or unboxes GetValue's result to the declared type; the non-null
        /// defaults given to the value-typed settings keep these unboxing casts from failing on a
        /// property that was never set.
        /// </summary>
        public GridActivationMode ActivationMode { get { return (GridActivationMode)GetValue(ActivationModeProperty); } set { SetValue(ActivationModeProperty, value); } }
        public GridCellPosition ActiveCell { get { return (GridCellPosition)GetValue(ActiveCellProperty); } set { SetValue(ActiveCellProperty, value); } }
        public GridAnimationSettings AnimationSettings { get { return (GridAnimationSettings)GetValue(AnimationSettingsProperty); } set { SetValue(AnimationSettingsProperty, value); } }
        public bool AutoGenerateColumns { get { return (bool)GetValue(AutoGenerateColumnsProperty); } set { SetValue(AutoGenerateColumnsProperty, value); } }
        public Brush CellBackground { get { return (Brush)GetValue(CellBackgroundProperty); } set { SetValue(CellBackgroundProperty, value); } }
        public CellDataLoadedAnimationMode CellDataLoadedAnimationMode { get { return (CellDataLoadedAnimationMode)GetValue(CellDataLoadedAnimationModeProperty); } set { SetValue(CellDataLoadedAnimationModeProperty, value); } }
        public FontAttributes CellFontAttributes { get { return (FontAttributes)GetValue(CellFontAttributesProperty); } set { SetValue(CellFontAttributesProperty, value); } }
        public string CellFontFamily { get { return (string)GetValue(CellFontFamilyProperty); } set { SetValue(CellFontFamilyProperty, value); } }
        /// <summary>
        /// FontSizeConverter applies when a string becomes this property's value, as in XAML, so
        /// named sizes work there; code that assigns a double directly bypasses it.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double CellFontSize { get { return (double)GetValue(CellFontSizeProperty); } set { SetValue(CellFontSizeProperty, value); } }
        public Brush CellSelectedBackground { get { return (Brush)GetValue(CellSelectedBackgroundProperty); } set { SetValue(CellSelectedBackgroundProperty, value); } }
        public CellSelectionAnimationMode CellSelectionAnimationMode { get { return (CellSelectionAnimationMode)GetValue(CellSelectionAnimationModeProperty); } set { SetValue(CellSelectionAnimationModeProperty, value); } }
        public Brush CellTextColor { get { return (Brush)GetValue(CellTextColorProperty); } set { SetValue(CellTextColorProperty, value); } }
        public ColumnAddingAnimationMode ColumnAddingAnimationMode { get { return (ColumnAddingAnimationMode)GetValue(ColumnAddingAnimationModeProperty); } set { SetValue(ColumnAddingAnimationModeProperty, value); } }
        public GridColumnAnimationSettings ColumnAnimationSettings { get { return (GridColumnAnimationSettings)GetValue(ColumnAnimationSettingsProperty); } set { SetValue(ColumnAnimationSettingsProperty, value); } }
        public ColumnExchangingAnimationMode ColumnExchangingAnimationMode { get { return (ColumnExchangingAnimationMode)GetValue(ColumnExchangingAnimationModeProperty); } set { SetValue(ColumnExchangingAnimationModeProperty, value); } }
        public ColumnHidingAnimationMode ColumnHidingAnimationMode { get { return (ColumnHidingAnimationMode)GetValue(ColumnHidingAnimationModeProperty); } set { SetValue(ColumnHidingAnimationModeProperty, value); } }
        public ColumnMovingAnimationMode ColumnMovingAnimationMode { get { return (ColumnMovingAnimationMode)GetValue(ColumnMovingAnimationModeProperty); } set { SetValue(ColumnMovingAnimationModeProperty, value); } }
        public ColumnPropertyUpdatingAnimationMode ColumnPropertyUpdatingAnimationMode { get { return (ColumnPropertyUpdatingAnimationMode)GetValue(ColumnPropertyUpdatingAnimationModeProperty); } set { SetValue(ColumnPropertyUpdatingAnimationModeProperty, value); } }
        public ColumnShowingAnimationMode ColumnShowingAnimationMode { get { return (ColumnShowingAnimationMode)GetValue(ColumnShowingAnimationModeProperty); } set { SetValue(ColumnShowingAnimationModeProperty, value); } }
        public string[] DataSourceDesiredProperties { get { return (string[])GetValue(DataSourceDesiredPropertiesProperty); } set { SetValue(DataSourceDesiredPropertiesProperty, value); } }
        /// <summary>
        /// DefaultColumnMinWidth is a plain double; NaN, negative and infinite values all pass the
        /// validation callback.
        /// </summary>
        public double DefaultColumnMinWidth { get { return (double)GetValue(DefaultColumnMinWidthProperty); } set { SetValue(DefaultColumnMinWidthProperty, value); } }
        public ColumnWidth DefaultColumnWidth { get { return (ColumnWidth)GetValue(DefaultColumnWidthProperty); } set { SetValue(DefaultColumnWidthProperty, value); } }
        public GroupHeaderDisplayMode GroupHeaderDisplayMode { get { return (GroupHeaderDisplayMode)GetValue(GroupHeaderDisplayModeProperty); } set { SetValue(GroupHeaderDisplayModeProperty, value); } }
        public GroupSummaryDisplayMode GroupSummaryDisplayMode { get { return (GroupSummaryDisplayMode)GetValue(GroupSummaryDisplayModeProperty); } set { SetValue(GroupSummaryDisplayModeProperty, value); } }
        public Brush HeaderBackground { get { return (Brush)GetValue(HeaderBackgroundProperty); } set { SetValue(HeaderBackgroundProperty, value); } }
        public HeaderClickAction HeaderClickAction { get { return (HeaderClickAction)GetValue(HeaderClickActionProperty); } set { SetValue(HeaderClickActionProperty, value); } }
        public FontAttributes HeaderFontAttributes { get { return (FontAttributes)GetValue(HeaderFontAttributesProperty); } set { SetValue(HeaderFontAttributesProperty, value); } }
        public string HeaderFontFamily { get { return (string)GetValue(HeaderFontFamilyProperty); } set { SetValue(HeaderFontFamilyProperty, value); } }
        [TypeConverter(typeof(FontSizeConverter))]
        public double HeaderFontSize { get { return (double)GetValue(HeaderFontSizeProperty); } set { SetValue(HeaderFontSizeProperty, value); } }
        public int HeaderHeight { get { return (int)GetValue(HeaderHeightProperty); } set { SetValue(HeaderHeightProperty, value); } }
        public HeaderSeparator HeaderSeparator { get { return (HeaderSeparator)GetValue(HeaderSeparatorProperty); } set { SetValue(HeaderSeparatorProperty, value); } }
        public Brush HeaderSeparatorBackground { get { return (Brush)GetValue(HeaderSeparatorBackgroundProperty); } set { SetValue(HeaderSeparatorBackgroundProperty, value); } }
        public int HeaderSeparatorWidth { get { return (int)GetValue(HeaderSeparatorWidthProperty); } set { SetValue(HeaderSeparatorWidthProperty, value); } }
        public Brush HeaderSortIndicatorColor { get { return (Brush)GetValue(HeaderSortIndicatorColorProperty); } set { SetValue(HeaderSortIndicatorColorProperty, value); } }
        public SortIndicatorStyle HeaderSortIndicatorStyle { get { return (SortIndicatorStyle)GetValue(HeaderSortIndicatorStyleProperty); } set { SetValue(HeaderSortIndicatorStyleProperty, value); } }
        public Brush HeaderTextColor { get { return (Brush)GetValue(HeaderTextColorProperty); } set { SetValue(HeaderTextColorProperty, value); } }
        public Thickness Inset { get { return (Thickness)GetValue(InsetProperty); } set { SetValue(InsetProperty, value); } }
        public bool IsFilterUIEnabled { get { return (bool)GetValue(IsFilterUIEnabledProperty); } set { SetValue(IsFilterUIEnabledProperty, value); } }
        public bool IsGroupExpandedDefault { get { return (bool)GetValue(IsGroupExpandedDefaultProperty); } set { SetValue(IsGroupExpandedDefaultProperty, value); } }
        public bool IsGroupRowSticky { get { return (bool)GetValue(IsGroupRowStickyProperty); } set { SetValue(IsGroupRowStickyProperty, value); } }
        public bool IsHeaderSeparatorVisible { get { return (bool)GetValue(IsHeaderSeparatorVisibleProperty); } set { SetValue(IsHeaderSeparatorVisibleProperty, value); } }
        public bool IsPlaceholderRenderingEnabled { get { return (bool)GetValue(IsPlaceholderRenderingEnabledProperty); } set { SetValue(IsPlaceholderRenderingEnabledProperty, value); } }
        /// <summary>
        /// ItemsSource returns exactly what was assigned; it can differ from ActualDataSource,
        /// which only this assembly's own code writes.
        /// </summary>
        public object ItemsSource { get { return GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public Brush LastStickyRowBackground { get { return (Brush)GetValue(LastStickyRowBackgroundProperty); } set { SetValue(LastStickyRowBackgroundProperty, value); } }
        public int PinnedAreaSeparatorWidth { get { return (int)GetValue(PinnedAreaSeparatorWidthProperty); } set { SetValue(PinnedAreaSeparatorWidthProperty, value); } }
        public Brush PinnedRowBackground { get { return (Brush)GetValue(PinnedRowBackgroundProperty); } set { SetValue(PinnedRowBackgroundProperty, value); } }
        public double PinnedRowOpacity { get { return (double)GetValue(PinnedRowOpacityProperty); } set { SetValue(PinnedRowOpacityProperty, value); } }
        /// <summary>
        /// The setter stores only PrimaryKey; ActualPrimaryKey is a separate read-only value and is
        /// not updated here.
        /// </summary>
        public string[] PrimaryKey { get { return (string[])GetValue(PrimaryKeyProperty); } set { SetValue(PrimaryKeyProperty, value); } }
        public bool ReactsToFilterChanges { get { return (bool)GetValue(ReactsToFilterChangesProperty); } set { SetValue(ReactsToFilterChangesProperty, value); } }
        public bool ReactsToGroupChanges { get { return (bool)GetValue(ReactsToGroupChangesProperty); } set { SetValue(ReactsToGroupChangesProperty, value); } }
        public bool ReactsToSortChanges { get { return (bool)GetValue(ReactsToSortChangesProperty); } set { SetValue(ReactsToSortChangesProperty, value); } }
        public int RowHeight { get { return (int)GetValue(RowHeightProperty); } set { SetValue(RowHeightProperty, value); } }
        public RowSelectionAnimationMode RowSelectionAnimationMode { get { return (RowSelectionAnimationMode)GetValue(RowSelectionAnimationModeProperty); } set { SetValue(RowSelectionAnimationModeProperty, value); } }
        /// <summary>
        /// RowSeparator, HeaderSeparator, SectionHeader, SummaryRowRoot and SummaryRowSection take
        /// definition objects, stored apart from the brush and size settings beside them such as
        /// RowSeparatorBackground and RowSeparatorHeight.
        /// </summary>
        public RowSeparator RowSeparator { get { return (RowSeparator)GetValue(RowSeparatorProperty); } set { SetValue(RowSeparatorProperty, value); } }
        public Brush RowSeparatorBackground { get { return (Brush)GetValue(RowSeparatorBackgroundProperty); } set { SetValue(RowSeparatorBackgroundProperty, value); } }
        public int RowSeparatorHeight { get { return (int)GetValue(RowSeparatorHeightProperty); } set { SetValue(RowSeparatorHeightProperty, value); } }
        public Brush RowSeparatorLastStickyRowBackground { get { return (Brush)GetValue(RowSeparatorLastStickyRowBackgroundProperty); } set { SetValue(RowSeparatorLastStickyRowBackgroundProperty, value); } }
        public Brush RowSeparatorPinnedRowBackground { get { return (Brush)GetValue(RowSeparatorPinnedRowBackgroundProperty); } set { SetValue(RowSeparatorPinnedRowBackgroundProperty, value); } }
        public Brush RowSeparatorStickyRowBackground { get { return (Brush)GetValue(RowSeparatorStickyRowBackgroundProperty); } set { SetValue(RowSeparatorStickyRowBackgroundProperty, value); } }
        public SectionHeader SectionHeader { get { return (SectionHeader)GetValue(SectionHeaderProperty); } set { SetValue(SectionHeaderProperty, value); } }
        public Brush SectionHeaderBackground { get { return (Brush)GetValue(SectionHeaderBackgroundProperty); } set { SetValue(SectionHeaderBackgroundProperty, value); } }
        public FontAttributes SectionHeaderFontAttributes { get { return (FontAttributes)GetValue(SectionHeaderFontAttributesProperty); } set { SetValue(SectionHeaderFontAttributesProperty, value); } }
        public string SectionHeaderFontFamily { get { return (string)GetValue(SectionHeaderFontFamilyProperty); } set { SetValue(SectionHeaderFontFamilyProperty, value); } }
        [TypeConverter(typeof(FontSizeConverter))]
        public double SectionHeaderFontSize { get { return (double)GetValue(SectionHeaderFontSizeProperty); } set { SetValue(SectionHeaderFontSizeProperty, value); } }
        public Brush SectionHeaderSelectedBackground { get { return (Brush)GetValue(SectionHeaderSelectedBackgroundProperty); } set { SetValue(SectionHeaderSelectedBackgroundProperty, value); } }
        public Brush SectionHeaderTextColor { get { return (Brush)GetValue(SectionHeaderTextColorProperty); } set { SetValue(SectionHeaderTextColorProperty, value); } }
        public GridSelectionMode SelectionMode { get { return (GridSelectionMode)GetValue(SelectionModeProperty); } set { SetValue(SelectionModeProperty, value); } }
        public Brush StickyRowBackground { get { return (Brush)GetValue(StickyRowBackgroundProperty); } set { SetValue(StickyRowBackgroundProperty, value); } }
        public FontAttributes SummaryFontAttributes { get { return (FontAttributes)GetValue(SummaryFontAttributesProperty); } set { SetValue(SummaryFontAttributesProperty, value); } }
        public string SummaryFontFamily { get { return (string)GetValue(SummaryFontFamilyProperty); } set { SetValue(SummaryFontFamilyProperty, value); } }
        [TypeConverter(typeof(FontSizeConverter))]
        public double SummaryFontSize { get { return (double)GetValue(SummaryFontSizeProperty); } set { SetValue(SummaryFontSizeProperty, value); } }
        public Brush SummaryRootBackground { get { return (Brush)GetValue(SummaryRootBackgroundProperty); } set { SetValue(SummaryRootBackgroundProperty, value); } }
        public Brush SummaryRootNameTextColor { get { return (Brush)GetValue(SummaryRootNameTextColorProperty); } set { SetValue(SummaryRootNameTextColorProperty, value); } }
        public Brush SummaryRootSelectedBackground { get { return (Brush)GetValue(SummaryRootSelectedBackgroundProperty); } set { SetValue(SummaryRootSelectedBackgroundProperty, value); } }
        public Brush SummaryRootTextColor { get { return (Brush)GetValue(SummaryRootTextColorProperty); } set { SetValue(SummaryRootTextColorProperty, value); } }
        public SummaryRowRoot SummaryRowRoot { get { return (SummaryRowRoot)GetValue(SummaryRowRootProperty); } set { SetValue(SummaryRowRootProperty, value); } }
        public SummaryRowSection SummaryRowSection { get { return (SummaryRowSection)GetValue(SummaryRowSectionProperty); } set { SetValue(SummaryRowSectionProperty, value); } }
        public SummaryScope SummaryScope { get { return (SummaryScope)GetValue(SummaryScopeProperty); } set { SetValue(SummaryScopeProperty, value); } }
        public Brush SummarySectionBackground { get { return (Brush)GetValue(SummarySectionBackgroundProperty); } set { SetValue(SummarySectionBackgroundProperty, value); } }
        public FontAttributes SummarySectionFontAttributes { get { return (FontAttributes)GetValue(SummarySectionFontAttributesProperty); } set { SetValue(SummarySectionFontAttributesProperty, value); } }
        public string SummarySectionFontFamily { get { return (string)GetValue(SummarySectionFontFamilyProperty); } set { SetValue(SummarySectionFontFamilyProperty, value); } }
        [TypeConverter(typeof(FontSizeConverter))]
        public double SummarySectionFontSize { get { return (double)GetValue(SummarySectionFontSizeProperty); } set { SetValue(SummarySectionFontSizeProperty, value); } }
        public Brush SummarySectionNameTextColor { get { return (Brush)GetValue(SummarySectionNameTextColorProperty); } set { SetValue(SummarySectionNameTextColorProperty, value); } }
        public Brush SummarySectionSelectedBackground { get { return (Brush)GetValue(SummarySectionSelectedBackgroundProperty); } set { SetValue(SummarySectionSelectedBackgroundProperty, value); } }
        public Brush SummarySectionTextColor { get { return (Brush)GetValue(SummarySectionTextColorProperty); } set { SetValue(SummarySectionTextColorProperty, value); } }

        /// <summary>
        /// Get-only auto-properties assigned once in the constructor, so each is non-null for the
        /// whole life of the grid and can be filled before anything is rendered.
        /// </summary>
        public GridColumnCollection Columns { get; }
        public FilterExpressionCollection FilterExpressions { get; }
        public ColumnGroupDescriptionCollection GroupDescriptions { get; }
        public GridSelectedItemsCollection PinnedItems { get; }
        public GridSelectedKeysCollection PinnedKeys { get; }
        /// <summary>
        /// ResponsiveStates comes from the public ResponsiveStatesCollection constructor, which
        /// links a fresh core collection to the new wrapper.
        /// </summary>
        public ResponsiveStatesCollection ResponsiveStates { get; }
        public GridSelectedCellRangesCollection SelectedCellRanges { get; }
        public GridSelectedCellsCollection SelectedCells { get; }
        public GridSelectedItemsCollection SelectedItems { get; }
        public GridSelectedKeysCollection SelectedKeys { get; }
        public ColumnSortDescriptionCollection SortDescriptions { get; }
        public ColumnSummaryDescriptionCollection SummaryDescriptions { get; }

        /// <summary>Null until the renderer's mediator has attached itself.</summary>
        internal IXamDataGridImplementation Implementation { get; private set; }

        /// <summary>
        /// Moves the event hooks from the old implementation to the new one; null detaches. The
        /// grid's events are raised with the grid as sender.
        /// </summary>
        internal void InitializeImplementation(IXamDataGridImplementation newImpl)
        {
            // Hooks move in three steps: detach from the old implementation, attach to the new
            // one, then store it. For example, calling this twice with the same object a removes
            // the 20 handlers from a, adds them back and stores a again, leaving one handler per
            // event rather than two; switching from a to b leaves a with none and b with 20.
            var oldImpl = Implementation;
            // oldImpl is null on the first call, so only the attach step runs then.
            if (oldImpl != null)
            {
                // Removing a method-group delegate matches the one added earlier for this grid,
                // because both wrap the same method on the same instance.
                oldImpl.ActiveCellChanged -= OnActiveCellChanged;
                oldImpl.CellClicked -= OnCellClicked;
                oldImpl.ColumnExchangingAnimationCanceled -= OnColumnExchangingAnimationCanceled;
                oldImpl.ColumnExchangingAnimationCompleted -= OnColumnExchangingAnimationCompleted;
                oldImpl.ColumnHiddenChanged -= OnColumnHiddenChanged;
                oldImpl.ColumnHidingAnimationCanceled -= OnColumnHidingAnimationCanceled;
                oldImpl.ColumnHidingAnimationCompleted -= OnColumnHidingAnimationCompleted;
                oldImpl.ColumnMovingAnimationCanceled -= OnColumnMovingAnimationCanceled;
                oldImpl.ColumnMovingAnimationCompleted -= OnColumnMovingAnimationCompleted;
                oldImpl.ColumnsAutoGenerated -= OnColumnsAutoGenerated;
                oldImpl.ColumnShowingAnimationCanceled -= OnColumnShowingAnimationCanceled;
                oldImpl.ColumnShowingAnimationCompleted -= OnColumnShowingAnimationCompleted;
                oldImpl.FilterExpressionsChanged -= OnFilterExpressionsChanged;
                oldImpl.FilterExpressionsChanging -= OnFilterExpressionsChanging;
                oldImpl.GroupDescriptionsChanged -= OnGroupDescriptionsChanged;
                oldImpl.SelectedCellRangesChanged -= OnSelectedCellRangesChanged;
                oldImpl.SelectedCellsChanged -= OnSelectedCellsChanged;
                oldImpl.SelectedItemsChanged -= OnSelectedItemsChanged;
                oldImpl.SelectedKeysChanged -= OnSelectedKeysChanged;
                oldImpl.SortDescriptionsChanged -= OnSortDescriptionsChanged;
            }
            // With null, only the detach step runs and Implementation becomes null, so the action
            // methods return to their fallbacks.
            if (newImpl != null)
            {
                // Each of the 20 grid events has one hook here, in the same order as the removals
                // above; an event added to one list and not the other stays hooked to a detached
                // implementation or is never hooked at all.
                newImpl.ActiveCellChanged += OnActiveCellChanged;
                newImpl.CellClicked += OnCellClicked;
                newImpl.ColumnExchangingAnimationCanceled += OnColumnExchangingAnimationCanceled;
                newImpl.ColumnExchangingAnimationCompleted += OnColumnExchangingAnimationCompleted;
                newImpl.ColumnHiddenChanged += OnColumnHiddenChanged;
                newImpl.ColumnHidingAnimationCanceled += OnColumnHidingAnimationCanceled;
                newImpl.ColumnHidingAnimationCompleted += OnColumnHidingAnimationCompleted;
                newImpl.ColumnMovingAnimationCanceled += OnColumnMovingAnimationCanceled;
                newImpl.ColumnMovingAnimationCompleted += OnColumnMovingAnimationCompleted;
                newImpl.ColumnsAutoGenerated += OnColumnsAutoGenerated;
                newImpl.ColumnShowingAnimationCanceled += OnColumnShowingAnimationCanceled;
                newImpl.ColumnShowingAnimationCompleted += OnColumnShowingAnimationCompleted;
                newImpl.FilterExpressionsChanged += OnFilterExpressionsChanged;
                newImpl.FilterExpressionsChanging += OnFilterExpressionsChanging;
                newImpl.GroupDescriptionsChanged += OnGroupDescriptionsChanged;
                newImpl.SelectedCellRangesChanged += OnSelectedCellRangesChanged;
                newImpl.SelectedCellsChanged += OnSelectedCellsChanged;
                newImpl.SelectedItemsChanged += OnSelectedItemsChanged;
                newImpl.SelectedKeysChanged += OnSelectedKeysChanged;
                newImpl.SortDescriptionsChanged += OnSortDescriptionsChanged;
            }
            // Stored only after the hooks move, so until this line Implementation still returns
            // the old object.
            Implementation = newImpl;
        }

        /// <summary>
        /// With no implementation attached, the &amp;&amp; short-circuits to false, so no column
        /// counts as movable before rendering.
        /// </summary>
        public bool CanMoveColumnLeft(int columnIndex)
        {
            return Implementation != null && Implementation.CanMoveColumnLeft(columnIndex);
        }

        /// <summary>
        /// Same short-circuit as CanMoveColumnLeft; columnIndex is not checked against Columns
        /// here.
        /// </summary>
        public bool CanMoveColumnRight(int columnIndex)
        {
            return Implementation != null && Implementation.CanMoveColumnRight(columnIndex);
        }

        /// <summary>-1 when the item is not in the data or the grid is not rendered.</summary>
        public int DataIndexOfItem(object item)
        {
            // Before rendering the item is never examined, so even a null item gives -1.
            return Implementation != null ? Implementation.DataIndexOfItem(item) : -1;
        }

        /// <summary>
        /// Same -1 fallback as DataIndexOfItem; with no implementation the key is not read at all,
        /// so a null or wrong-length key raises nothing then.
        /// </summary>
        public int DataIndexOfPrimaryKey(object[] key)
        {
            return Implementation != null ? Implementation.DataIndexOfPrimaryKey(key) : -1;
        }

        /// <summary>
        /// Like the other void actions, this does nothing when no implementation is attached, and
        /// the call is not stored for later.
        /// </summary>
        public void ExchangeColumn(Column newColumn, Column oldColumn)
        {
            if (Implementation != null)
                Implementation.ExchangeColumn(newColumn, oldColumn);
        }

        /// <summary>
        /// Null before rendering, for both this serialized string and the VisualModelExport object
        /// below.
        /// </summary>
        public string ExportSerializedVisualModel()
        {
            return Implementation != null ? Implementation.ExportSerializedVisualModel() : null;
        }

        public Infragistics.Controls.Grid.ExportData.VisualModelExport ExportVisualModel()
        {
            // ExportVisualModel gives the object form and ExportSerializedVisualModel the string
            // form; neither builds anything itself, both only forward.
            return Implementation != null ? Implementation.ExportVisualModel() : null;
        }

        public void Flush()
        {
            if (Implementation != null)
                Implementation.Flush();
        }

        /// <summary>
        /// The index is not range-checked here; null is the fallback before rendering.
        /// </summary>
        public Column GetColumnAtRenderedIndex(int index)
        {
            return Implementation != null ? Implementation.GetColumnAtRenderedIndex(index) : null;
        }

        /// <summary>
        /// GetFirstVisibleIndex and GetLastVisibleIndex both return -1 before rendering, so a loop
        /// from first to last inclusive runs once with index -1 unless it tests for -1.
        /// </summary>
        public int GetFirstVisibleIndex()
        {
            return Implementation != null ? Implementation.GetFirstVisibleIndex() : -1;
        }

        /// <summary>
        /// x and y are handed on unchanged, with no coordinate conversion at this level; null is
        /// the fallback.
        /// </summary>
        public CellInfo GetHitCell(double x, double y)
        {
            return Implementation != null ? Implementation.GetHitCell(x, y) : null;
        }

        public int GetLastVisibleIndex()
        {
            return Implementation != null ? Implementation.GetLastVisibleIndex() : -1;
        }

        /// <summary>
        /// Returns null, not an empty array, before rendering.
        /// </summary>
        public ISummaryResult[] GetRootSummaryResults()
        {
            return Implementation != null ? Implementation.GetRootSummaryResults() : null;
        }

        /// <summary>
        /// The result is jagged, an array of arrays; null comes back before rendering whatever
        /// sectionIndex is.
        /// </summary>
        public ISummaryResult[][] GetSectionSummaryResults(int sectionIndex)
        {
            return Implementation != null ? Implementation.GetSectionSummaryResults(sectionIndex) : null;
        }

        /// <summary>
        /// The column is handed over as is; when nothing is attached it stays in Columns, since
        /// this method never touches that collection itself.
        /// </summary>
        public void HideThenRemoveColumn(Column column)
        {
            if (Implementation != null)
                Implementation.HideThenRemoveColumn(column);
        }

        public void InvalidateVisibleRows()
        {
            if (Implementation != null)
                Implementation.InvalidateVisibleRows();
        }

        /// <summary>
        /// oldIndex and newIndex are passed on without checks.
        /// </summary>
        public void MoveColumn(int oldIndex, int newIndex)
        {
            if (Implementation != null)
                Implementation.MoveColumn(oldIndex, newIndex);
        }

        /// <summary>
        /// MoveColumnLeft and MoveColumnRight do not consult CanMoveColumnLeft or
        /// CanMoveColumnRight first; callers that need the check must make it.
        /// </summary>
        public void MoveColumnLeft(int columnIndex)
        {
            if (Implementation != null)
                Implementation.MoveColumnLeft(columnIndex);
        }

        public void MoveColumnRight(int columnIndex)
        {
            if (Implementation != null)
                Implementation.MoveColumnRight(columnIndex);
        }

        /// <summary>
        /// The Notify calls tell the grid about changes of an ItemsSource that does not raise
        /// collection change events itself.
        /// </summary>
        public void NotifyClearItems()
        {
            // Each Notify call forwards at once or is dropped; a change reported before rendering
            // is not recorded anywhere for later.
            if (Implementation != null)
                Implementation.NotifyClearItems();
        }

        public void NotifyInsertItem(int index, object newItem)
        {
            // The index is forwarded unchecked; ItemsSource is neither read nor changed by these
            // calls, so the caller changes the data and then reports it.
            if (Implementation != null)
                Implementation.NotifyInsertItem(index, newItem);
        }

        public void NotifyRemoveItem(int index, object oldItem)
        {
            // NotifyRemoveItem takes the removed item along with its former index; both are
            // forwarded untouched.
            if (Implementation != null)
                Implementation.NotifyRemoveItem(index, oldItem);
        }

        /// <summary>
        /// Index and items are not compared with ItemsSource here; the values go on as given.
        /// </summary>
        public void NotifySetItem(int index, object oldItem, object newItem)
        {
            if (Implementation != null)
                Implementation.NotifySetItem(index, oldItem, newItem);
        }

        /// <summary>
        /// Pinning before rendering does nothing and leaves no trace: no setting or collection here
        /// records the pin.
        /// </summary>
        public void PinColumn(Column column, PinnedPositions position)
        {
            if (Implementation != null)
                Implementation.PinColumn(column, position);
        }

        public void Refresh()
        {
            // Refresh, like Flush and InvalidateVisibleRows, is skipped when nothing is attached;
            // an early call has no later effect.
            if (Implementation != null)
                Implementation.Refresh();
        }

        /// <summary>
        /// Both cell value lookups yield null before rendering, which cannot be told apart from a
        /// cell whose value is null.
        /// </summary>
        public object ResolveCellValue(CellKey cellKey)
        {
            return Implementation != null ? Implementation.ResolveCellValue(cellKey) : null;
        }

        /// <summary>
        /// row and column are plain ints passed on unchanged; there is no bounds check at this
        /// level.
        /// </summary>
        public object ResolveCellValueFromPosition(int row, int column)
        {
            return Implementation != null ? Implementation.ResolveCellValueFromPosition(row, column) : null;
        }

        /// <summary>
        /// Takes a double column number, passed on unchanged, so fractional values reach the
        /// implementation as they are.
        /// </summary>
        public void ScrollToColumnByIndex(double columnNumber)
        {
            if (Implementation != null)
                Implementation.ScrollToColumnByIndex(columnNumber);
        }

        /// <summary>
        /// ScrollToItem and ScrollToPrimaryKey report false before rendering, without trying to
        /// scroll.
        /// </summary>
        public bool ScrollToItem(object item)
        {
            return Implementation != null && Implementation.ScrollToItem(item);
        }

        public void ScrollToLastRowByIndex(double rowNumber)
        {
            if (Implementation != null)
                Implementation.ScrollToLastRowByIndex(rowNumber);
        }

        /// <summary>
        /// The key array is forwarded as given; with no implementation the result is false even for
        /// a key that exists in the data.
        /// </summary>
        public bool ScrollToPrimaryKey(object[] key)
        {
            return Implementation != null && Implementation.ScrollToPrimaryKey(key);
        }

        public void ScrollToRowByIndex(double rowNumber)
        {
            // ScrollToRowByIndex and ScrollToLastRowByIndex take double row numbers, forwarded
            // unchanged.
            if (Implementation != null)
                Implementation.ScrollToRowByIndex(rowNumber);
        }

        /// <summary>
        /// The name goes to the implementation as is; nothing here checks it against the Name of
        /// any state in ResponsiveStates.
        /// </summary>
        public void SetActiveResponsiveState(string name)
        {
            if (Implementation != null)
                Implementation.SetActiveResponsiveState(name);
        }

        /// <summary>
        /// Each handler re-raises its event with this grid as sender, dropping the implementation's
        /// sender, and passes the same args object on. The ?. reads the delegate once, so a handler
        /// list emptied at that moment causes no NullReferenceException.
        /// </summary>
        private void OnActiveCellChanged(object sender, GridActiveCellChangedEventArgs args) { ActiveCellChanged?.Invoke(this, args); }
        /// <summary>
        /// CellClicked goes out with the grid as sender, so a subscriber cannot use sender to reach
        /// the implementation.
        /// </summary>
        private void OnCellClicked(object sender, GridCellEventArgs args) { CellClicked?.Invoke(this, args); }
        private void OnColumnExchangingAnimationCanceled(object sender, EventArgs args) { ColumnExchangingAnimationCanceled?.Invoke(this, args); }
        private void OnColumnExchangingAnimationCompleted(object sender, EventArgs args) { ColumnExchangingAnimationCompleted?.Invoke(this, args); }
        /// <summary>
        /// ColumnHiddenChanged uses a delegate type of the same name as the event; its args object
        /// passes through unchanged like the rest.
        /// </summary>
        private void OnColumnHiddenChanged(object sender, ColumnHiddenChangedEventArgs args) { ColumnHiddenChanged?.Invoke(this, args); }
        private void OnColumnHidingAnimationCanceled(object sender, EventArgs args) { ColumnHidingAnimationCanceled?.Invoke(this, args); }
        private void OnColumnHidingAnimationCompleted(object sender, EventArgs args) { ColumnHidingAnimationCompleted?.Invoke(this, args); }
        private void OnColumnMovingAnimationCanceled(object sender, EventArgs args) { ColumnMovingAnimationCanceled?.Invoke(this, args); }
        private void OnColumnMovingAnimationCompleted(object sender, EventArgs args) { ColumnMovingAnimationCompleted?.Invoke(this, args); }
        private void OnColumnsAutoGenerated(object sender, GridColumnsAutoGeneratedEventArgs args) { ColumnsAutoGenerated?.Invoke(this, args); }
        private void OnColumnShowingAnimationCanceled(object sender, EventArgs args) { ColumnShowingAnimationCanceled?.Invoke(this, args); }
        private void OnColumnShowingAnimationCompleted(object sender, EventArgs args) { ColumnShowingAnimationCompleted?.Invoke(this, args); }
        /// <summary>
        /// FilterExpressionsChanging and FilterExpressionsChanged share
        /// GridFilterExpressionsEventArgs, and both pass it straight through.
        /// </summary>
        private void OnFilterExpressionsChanged(object sender, GridFilterExpressionsEventArgs args) { FilterExpressionsChanged?.Invoke(this, args); }
        private void OnFilterExpressionsChanging(object sender, GridFilterExpressionsEventArgs args) { FilterExpressionsChanging?.Invoke(this, args); }
        private void OnGroupDescriptionsChanged(object sender, GridGroupDescriptionsChangedEventArgs args) { GroupDescriptionsChanged?.Invoke(this, args); }
        private void OnSelectedCellRangesChanged(object sender, GridSelectedCellRangesChangedEventArgs args) { SelectedCellRangesChanged?.Invoke(this, args); }
        /// <summary>
        /// SelectedCellsChanged and SelectedCellRangesChanged are separate events with separate
        /// handlers; which of them a selection change reaches depends only on what the
        /// implementation raises.
        /// </summary>
        private void OnSelectedCellsChanged(object sender, GridSelectedCellsChangedEventArgs args) { SelectedCellsChanged?.Invoke(this, args); }
        private void OnSelectedItemsChanged(object sender, GridSelectedItemsChangedEventArgs args) { SelectedItemsChanged?.Invoke(this, args); }
        private void OnSelectedKeysChanged(object sender, GridSelectedKeysChangedEventArgs args) { SelectedKeysChanged?.Invoke(this, args); }
        /// <summary>
        /// The last of the 20 forwarders; it matches the SortDescriptionsChanged hook attached in
        /// InitializeImplementation.
        /// </summary>
        private void OnSortDescriptionsChanged(object sender, GridSortDescriptionsChangedEventArgs args) { SortDescriptionsChanged?.Invoke(this, args); }
    }
}

/*
 * Connects a Xamarin.Forms grid element to a native Android grid view, so that the two stay in
 * step. Changes to the element's properties are pushed to the native grid. Its read-only Actual
 * values are read back from the native grid. Its list properties (columns, selections, pinned
 * rows, sorting, grouping, summaries, filters, responsive states) are kept in sync by one
 * collection mediator per list. Native events are re-raised with converted arguments. Attaching or
 * detaching an element goes through the XamarinFormElement setter, which runs OnElementChanged to
 * tear down the old wiring and build the new. A shared property-name guard stops changes from
 * echoing back and forth between the two sides.
 */
namespace Infragistics.XamarinForms.Controls.Grids
{
    using Infragistics.Collections;
    using Infragistics.Controls.Grids;
    using Infragistics.Portable.Runtime;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Xamarin.Forms;
    using Xamarin.Forms.Platform.Android;

    internal partial class XamDataGridMediator<TElement, TNative> : IMediator, IDisposable, IXFMediator, IXamDataGridImplementation where TElement : XamDataGrid
    where TNative : Infragistics.Controls.Grids.DataGridView
    {
        
        /// <summary>
        /// One synchronizer per list property of the grid. Each pairs the element's list with the
        /// native grid's list of the same name. They are rebuilt by OnElementChanged every time the
        /// attached element changes, and stay null while no element is attached or when either list
        /// is null.
        /// </summary>
        private CollectionMediator<Column, Infragistics.Controls.Grids.Column, Column> _columnsMediator;
        /// <summary>
        /// Filter expressions have the same type on both sides, so a plain synchronizer with no
        /// converters is used here instead of a CollectionMediator.
        /// </summary>
        private CollectionSynchronizer<Infragistics.Core.Controls.DataSource.IFilterExpression> _filterExpressionsMediator;
        private CollectionMediator<ColumnGroupDescription, Infragistics.Controls.Grids.ColumnGroupDescription> _groupDescriptionsMediator;
        /// <summary>
        /// Pinned and selected items are raw data objects, so like the filter expressions they are
        /// synchronized without conversion.
        /// </summary>
        private CollectionSynchronizer<Object> _pinnedItemsMediator;
        private CollectionMediator<PrimaryKeyValue, Infragistics.Controls.Grids.PrimaryKeyValue> _pinnedKeysMediator;
        /// <summary>
        /// Holds the outgoing element only while OnElementChanged runs for a switch, and is default
        /// otherwise. The column-detach callback compares against it, so columns still parented to
        /// the grid being replaced lose that parent.
        /// </summary>
        internal TElement _previousXfElement;
        private CollectionMediator<ResponsiveState, Infragistics.Controls.Grids.ResponsiveState> _responsiveStatesMediator;
        private CollectionMediator<CellRange, Infragistics.Controls.Grids.CellRange> _selectedCellRangesMediator;
        private CollectionMediator<CellKey, Infragistics.Controls.Grids.CellKey> _selectedCellsMediator;
        private CollectionSynchronizer<Object> _selectedItemsMediator;
        private CollectionMediator<PrimaryKeyValue, Infragistics.Controls.Grids.PrimaryKeyValue> _selectedKeysMediator;
        private CollectionMediator<ColumnSortDescription, Infragistics.Controls.Grids.ColumnSortDescription> _sortDescriptionsMediator;
        private CollectionMediator<ColumnSummaryDescription, Infragistics.Controls.Grids.ColumnSummaryDescription> _summaryDescriptionsMediator;
        /// <summary>
        /// Backing field for XamarinFormElement. Assign through the property, not this field, so
        /// that OnElementChanged runs.
        /// </summary>
        private TElement _xamarinFormElement;     
        /// <summary>
        /// Maps native property names to a shared key. Properties that feed one text style all map
        /// to the same key, for example CellFontFamily, CellFontSize and CellFontStyle all map to
        /// CellTextStyle. The reentrancy guard uses this key to treat them as one change.
        /// </summary>
        internal static readonly IDictionary<string, string> NativeToInternalTable;
        /// <summary>
        /// Same idea for Xamarin.Forms property names. The font-style entry uses the element's name
        /// ending in FontAttributes, where the native table uses FontStyle, so both sides reach the
        /// same key.
        /// </summary>
        internal static readonly IDictionary<string, string> XfToInternalTable;

        /// <summary>
        /// Static constructors of a generic class run once for each closed type. The tables and the
        /// registration call below are therefore set up separately for every TElement/TNative pair
        /// used.
        /// </summary>
        static XamDataGridMediator()
        {
            // ConcurrentDictionary's IDictionary.Add throws on a duplicate key, so every key added
            // below must be distinct within its table.
            NativeToInternalTable = new ConcurrentDictionary<string, string>();
            XfToInternalTable = new ConcurrentDictionary<string, string>();
            NativeToInternalTable.Add("CellFontFamily", "CellTextStyle");
            XfToInternalTable.Add("CellFontFamily", "CellTextStyle");
            NativeToInternalTable.Add("CellFontSize", "CellTextStyle");
            XfToInternalTable.Add("CellFontSize", "CellTextStyle");
            // The native side calls this property CellFontStyle, while the element side calls it
            // CellFontAttributes (next line). Both keys resolve to CellTextStyle.
            NativeToInternalTable.Add("CellFontStyle", "CellTextStyle");
            XfToInternalTable.Add("CellFontAttributes", "CellTextStyle");
            NativeToInternalTable.Add("HeaderFontFamily", "HeaderTextStyle");
            XfToInternalTable.Add("HeaderFontFamily", "HeaderTextStyle");
            NativeToInternalTable.Add("HeaderFontSize", "HeaderTextStyle");
            XfToInternalTable.Add("HeaderFontSize", "HeaderTextStyle");
            NativeToInternalTable.Add("HeaderFontStyle", "HeaderTextStyle");
            XfToInternalTable.Add("HeaderFontAttributes", "HeaderTextStyle");
            NativeToInternalTable.Add("SectionHeaderFontFamily", "SectionHeaderTextStyle");
            XfToInternalTable.Add("SectionHeaderFontFamily", "SectionHeaderTextStyle");
            NativeToInternalTable.Add("SectionHeaderFontSize", "SectionHeaderTextStyle");
            XfToInternalTable.Add("SectionHeaderFontSize", "SectionHeaderTextStyle");
            NativeToInternalTable.Add("SectionHeaderFontStyle", "SectionHeaderTextStyle");
            XfToInternalTable.Add("SectionHeaderFontAttributes", "SectionHeaderTextStyle");
            NativeToInternalTable.Add("SummarySectionFontFamily", "SummarySectionTextStyle");
            XfToInternalTable.Add("SummarySectionFontFamily", "SummarySectionTextStyle");
            NativeToInternalTable.Add("SummarySectionFontSize", "SummarySectionTextStyle");
            XfToInternalTable.Add("SummarySectionFontSize", "SummarySectionTextStyle");
            NativeToInternalTable.Add("SummarySectionFontStyle", "SummarySectionTextStyle");
            XfToInternalTable.Add("SummarySectionFontAttributes", "SummarySectionTextStyle");
            NativeToInternalTable.Add("SummaryFontFamily", "SummaryTextStyle");
            XfToInternalTable.Add("SummaryFontFamily", "SummaryTextStyle");
            NativeToInternalTable.Add("SummaryFontSize", "SummaryTextStyle");
            XfToInternalTable.Add("SummaryFontSize", "SummaryTextStyle");
            NativeToInternalTable.Add("SummaryFontStyle", "SummaryTextStyle");
            XfToInternalTable.Add("SummaryFontAttributes", "SummaryTextStyle");
            // Runs after the tables are filled, once per closed generic type, before any instance
            // of that type is created.
            DataGridXfRendererExternalObjectRegistration.Init();
        }

        /// <summary>
        /// The name of the property change currently being relayed, after mapping through the
        /// tables. Both property-changed handlers compare an incoming name with it to drop echoes.
        /// This starting value matches no property name used in the tables or the switches, so it
        /// means that no relay is in progress.
        /// </summary>
        private string _currentInternalPropertyChanged = "{_Nothing_}";
        /// <summary>
        /// Fixed at construction. Every forwarding method and event subscription targets this one
        /// native grid, whichever element is attached later.
        /// </summary>
        internal readonly TNative NativeElement;
        /// <summary>
        /// Passed as the two-way argument when each collection synchronizer is built. All of them
        /// are true and nothing in this code changes them.
        /// </summary>
        private bool IsTwoWayColumnsMediator = true;
        private bool IsTwoWayFilterExpressionsMediator = true;
        private bool IsTwoWayGroupDescriptionsMediator = true;
        private bool IsTwoWayPinnedItemsMediator = true;
        private bool IsTwoWayPinnedKeysMediator = true;
        private bool IsTwoWayResponsiveStatesMediator = true;
        private bool IsTwoWaySelectedCellRangesMediator = true;
        private bool IsTwoWaySelectedCellsMediator = true;
        private bool IsTwoWaySelectedItemsMediator = true;
        private bool IsTwoWaySelectedKeysMediator = true;
        private bool IsTwoWaySortDescriptionsMediator = true;
        private bool IsTwoWaySummaryDescriptionsMediator = true;
        
        /// <summary>
        /// Only records the native grid. No element is attached and no synchronization happens
        /// until XamarinFormElement is set, directly or through IXFMediator.SetSource.
        /// </summary>
        internal XamDataGridMediator(TNative native)
        {
            NativeElement = native;
        }

        /// <summary>
        /// Detaching by setting the property to default runs the full OnElementChanged teardown.
        /// That teardown disposes the collection mediators, clears the links between element and
        /// native grid, and unhooks both PropertyChanged handlers. If nothing is attached, this
        /// does nothing.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (this._xamarinFormElement != null)
            {
                this.XamarinFormElement = default(TElement);
            }
        }

        /// <summary>
        /// The Xamarin.Forms side of the pair. It is null while no element is attached.
        /// </summary>
        Object IMediator.Source
        {
            get { return _xamarinFormElement; }
        } 

        /// <summary>
        /// The native side of the pair. It is always the grid given to the constructor.
        /// </summary>
        Object IMediator.Target
        {
            get { return this.NativeElement; }
        } 

        /// <summary>
        /// Setting this property is the single entry point for attaching, swapping or detaching the
        /// element. It drives OnElementChanged.
        /// </summary>
        internal TElement XamarinFormElement
        {
            get { return this._xamarinFormElement; }
            set
            {
                
                // Assigning the element that is already attached does nothing, so the wiring is
                // not torn down and rebuilt for no change.
                if (value != _xamarinFormElement)
                {
                    TElement oldValue = this._xamarinFormElement;
                    // The field is updated before OnElementChanged runs, so any callback reached
                    // during the switch that reads XamarinFormElement already sees the new element
                    // (or null when detaching).
                    this._xamarinFormElement = value;
                    try
                    {
                        // Exposes the outgoing element to the column-detach callback for the
                        // length of the switch only.
                        _previousXfElement = oldValue;
                        this.OnElementChanged(oldValue, value);
                    }
                    finally
                    {
                        // Cleared in finally, so that even if OnElementChanged throws, later
                        // callbacks fall back to comparing against the current element.
                        _previousXfElement = default(TElement);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when either list is missing. OnElementChanged stores that null and later
        /// skips the field. Columns are the only list that uses attach/detach callbacks, which set
        /// the element as the Parent of each Xamarin.Forms column.
        /// </summary>
        private CollectionMediator<Column, Infragistics.Controls.Grids.Column, Column> CreateColumnsMediator(IList<Column> source, IList<Infragistics.Controls.Grids.Column> target)
        {
            if (source == null || target == null)
            {
                return null;
            }
            // Arguments in order: the element's list, the native list, the two-way flag,
            // AttachColumnParent, a detach lambda, an element-to-native converter, and a
            // native-to-element converter. The last converter uses
            // ExternalObjectFactory.GetOrCreateXf, so a native column that has no wrapper yet gets
            // one.
            return new CollectionMediator<Column, Infragistics.Controls.Grids.Column, Column>(source, target, IsTwoWayColumnsMediator, AttachColumnParent, (m) =>
            {
                var child = m as Element;
                if (child != null)
                {
                    var parent = child.Parent;
                    // During a switch this is the outgoing element; at other times it is the
                    // current one. A column removed while grids are being swapped is therefore
                    // checked against the grid it actually belonged to.
                    var previousXfElement = _previousXfElement ?? this.XamarinFormElement;
                    // The parent is cleared only if the column is still parented to that grid. A
                    // column already given to another parent keeps it, and anything that is not an
                    // Element is left alone.
                    if (parent == previousXfElement)
                    {
                        child.Parent = null;
                    }
                }
            }, (p) => (Infragistics.Controls.Grids.Column)WidgetUtilities.FromXfToNativeObject(p), (n) => (Column)ExternalObjectFactory.GetOrCreateXf(n, null));
        }

        /// <summary>
        /// Same null rule as the other factories. Both lists hold the same filter-expression type,
        /// so no converters are supplied.
        /// </summary>
        private CollectionSynchronizer<Infragistics.Core.Controls.DataSource.IFilterExpression> CreateFilterExpressionsMediator(IList<Infragistics.Core.Controls.DataSource.IFilterExpression> source, IList<Infragistics.Core.Controls.DataSource.IFilterExpression> target)
        {
            if (source == null || target == null)
            {
                return null;
            }
            return new CollectionSynchronizer<Infragistics.Core.Controls.DataSource.IFilterExpression>(source, target, IsTwoWayFilterExpressionsMediator);
        }

        /// <summary>
        /// Conversion runs in both directions through WidgetUtilities: element wrappers become
        /// native objects on the way in, and native objects become wrappers on the way out. The
        /// casts throw if a converter returns an object of another type.
        /// </summary>
        private CollectionMediator<ColumnGroupDescription, Infragistics.Controls.Grids.ColumnGroupDescription> CreateGroupDescriptionsMediator(IList<ColumnGroupDescription> source, IList<Infragistics.Controls.Grids.ColumnGroupDescription> target)
        {
            if (source == null || target == null)
            {
                return null;
            }
            return new CollectionMediator<ColumnGroupDescription, Infragistics.Controls.Grids.ColumnGroupDescription>(source, target, IsTwoWayGroupDescriptionsMediator, (p) => (Infragistics.Controls.Grids.ColumnGroupDescription)WidgetUtilities.FromXfToNativeObject(p), (n) => (ColumnGroupDescription)WidgetUtilities.FromNativeToXfObject(n));
        }

        /// <summary>
        /// Pinned items are plain data objects, so they are synchronized as they are.
        /// </summary>
        private CollectionSynchronizer<Object> CreatePinnedItemsMediator(IList<Object> source, IList<Object> target)
        {
            if (source == null || target == null)
            {
                return null;
            }
            return new CollectionSynchronizer<object>(source, target, IsTwoWayPinnedItemsMediator);
        }

        /// <summary>
        /// Primary-key values are wrapper objects converted in both directions, like the other
        /// description types.
        /// </summary>
        private CollectionMediator<PrimaryKeyValue, Infragistics.Controls.Grids.PrimaryKeyValue> CreatePinnedKeysMediator(IList<PrimaryKeyValue> source, IList<Infragistics.Controls.Grids.PrimaryKeyValue> target)
        {
            if (source == null || target == null)
            {
                return null;
            }
            return new CollectionMediator<PrimaryKeyValue, Infragistics.Controls.Grids.PrimaryKeyValue>(source, target, IsTwoWayPinnedKeysMediator, (p) => (Infragistics.Controls.Grids.PrimaryKeyValue)WidgetUtilities.FromXfToNativeObject(p), (n) => (PrimaryKeyValue)WidgetUtilities.FromNativeToXfObject(n));
        }

        /// <summary>
        /// Responsive states are converted in both directions through WidgetUtilities, like the
        /// other description lists.
        /// </summary>
        private CollectionMediator<ResponsiveState, Infragistics.Controls.Grids.ResponsiveState> CreateResponsiveStatesMediator(IList<ResponsiveState> source, IList<Infragistics.Controls.Grids.ResponsiveState> target)
        {
            if (source == null || target == null)
            {
                return null;
            }
            return new CollectionMediator<ResponsiveState, Infragistics.Controls.Grids.ResponsiveState>(source, target, IsTwoWayResponsiveStatesMediator, (p) => (Infragistics.Controls.Grids.ResponsiveState)WidgetUtilities.FromXfToNativeObject(p), (n) => (ResponsiveState)WidgetUtilities.FromNativeToXfObject(n));
        }

        /// <summary>
        /// Selected cell ranges use the same two-way wrapper conversion.
        /// </summary>
        private CollectionMediator<CellRange, Infragistics.Controls.Grids.CellRange> CreateSelectedCellRangesMediator(IList<CellRange> source, IList<Infragistics.Controls.Grids.CellRange> target)
        {
            if (source == null || target == null)
            {
                return null;
            }
            return new CollectionMediator<CellRange, Infragistics.Controls.Grids.CellRange>(source, target, IsTwoWaySelectedCellRangesMediator, (p) => (Infragistics.Controls.Grids.CellRange)WidgetUtilities.FromXfToNativeObject(p), (n) => (CellRange)WidgetUtilities.FromNativeToXfObject(n));
        }

        /// <summary>
        /// Selected cells are identified by CellKey wrappers, converted in both directions.
        /// </summary>
        private CollectionMediator<CellKey, Infragistics.Controls.Grids.CellKey> CreateSelectedCellsMediator(IList<CellKey> source, IList<Infragistics.Controls.Grids.CellKey> target)
        {
            if (source == null || target == null)
            {
                return null;
            }
            return new CollectionMediator<CellKey, Infragistics.Controls.Grids.CellKey>(source, target, IsTwoWaySelectedCellsMediator, (p) => (Infragistics.Controls.Grids.CellKey)WidgetUtilities.FromXfToNativeObject(p), (n) => (CellKey)WidgetUtilities.FromNativeToXfObject(n));
        }

        /// <summary>
        /// Selected items, like pinned items, are raw data objects with no conversion.
        /// UpdateFromSource reconciles this list with the selected keys.
        /// </summary>
        private CollectionSynchronizer<Object> CreateSelectedItemsMediator(IList<Object> source, IList<Object> target)
        {
            if (source == null || target == null)
            {
                return null;
            }
            return new CollectionSynchronizer<object>(source, target, IsTwoWaySelectedItemsMediator);
        }

        /// <summary>
        /// Selected keys are the key-based counterpart of selected items and are paired with them
        /// in UpdateFromSource.
        /// </summary>
        private CollectionMediator<PrimaryKeyValue, Infragistics.Controls.Grids.PrimaryKeyValue> CreateSelectedKeysMediator(IList<PrimaryKeyValue> source, IList<Infragistics.Controls.Grids.PrimaryKeyValue> target)
        {
            if (source == null || target == null)
            {
                return null;
            }
            return new CollectionMediator<PrimaryKeyValue, Infragistics.Controls.Grids.PrimaryKeyValue>(source, target, IsTwoWaySelectedKeysMediator, (p) => (Infragistics.Controls.Grids.PrimaryKeyValue)WidgetUtilities.FromXfToNativeObject(p), (n) => (PrimaryKeyValue)WidgetUtilities.FromNativeToXfObject(n));
        }

        /// <summary>
        /// Sort descriptions are converted in both directions through WidgetUtilities.
        /// </summary>
        private CollectionMediator<ColumnSortDescription, Infragistics.Controls.Grids.ColumnSortDescription> CreateSortDescriptionsMediator(IList<ColumnSortDescription> source, IList<Infragistics.Controls.Grids.ColumnSortDescription> target)
        {
            if (source == null || target == null)
            {
                return null;
            }
            return new CollectionMediator<ColumnSortDescription, Infragistics.Controls.Grids.ColumnSortDescription>(source, target, IsTwoWaySortDescriptionsMediator, (p) => (Infragistics.Controls.Grids.ColumnSortDescription)WidgetUtilities.FromXfToNativeObject(p), (n) => (ColumnSortDescription)WidgetUtilities.FromNativeToXfObject(n));
        }

        /// <summary>
        /// Summary descriptions are converted in both directions through WidgetUtilities.
        /// </summary>
        private CollectionMediator<ColumnSummaryDescription, Infragistics.Controls.Grids.ColumnSummaryDescription> CreateSummaryDescriptionsMediator(IList<ColumnSummaryDescription> source, IList<Infragistics.Controls.Grids.ColumnSummaryDescription> target)
        {
            if (source == null || target == null)
            {
                return null;
            }
            return new CollectionMediator<ColumnSummaryDescription, Infragistics.Controls.Grids.ColumnSummaryDescription>(source, target, IsTwoWaySummaryDescriptionsMediator, (p) => (Infragistics.Controls.Grids.ColumnSummaryDescription)WidgetUtilities.FromXfToNativeObject(p), (n) => (ColumnSummaryDescription)WidgetUtilities.FromNativeToXfObject(n));
        }

        /// <summary>
        /// The IXamDataGridImplementation members from here on forward straight to the native grid.
        /// Indexes and results pass through unchanged, unless a member converts an element wrapper
        /// to its native object or a native result to its wrapper.
        /// </summary>
        bool IXamDataGridImplementation.CanMoveColumnLeft(int columnIndex)
        {
            return this.NativeElement.CanMoveColumnLeft(columnIndex);
        }

        bool IXamDataGridImplementation.CanMoveColumnRight(int columnIndex)
        {
            return this.NativeElement.CanMoveColumnRight(columnIndex);
        }

        /// <summary>
        /// The index comes from the native grid's own data view of the item. No translation is
        /// applied.
        /// </summary>
        int IXamDataGridImplementation.DataIndexOfItem(Object item)
        {
            return this.NativeElement.DataIndexOfItem(item);
        }

        int IXamDataGridImplementation.DataIndexOfPrimaryKey(Object[] key)
        {
            return this.NativeElement.DataIndexOfPrimaryKey(key);
        }

        /// <summary>
        /// Both columns are element wrappers and are converted to their native columns before the
        /// exchange.
        /// </summary>
        void IXamDataGridImplementation.ExchangeColumn(Column newColumn, Column oldColumn)
        {
            this.NativeElement.ExchangeColumn((Infragistics.Controls.Grids.Column)WidgetUtilities.FromXfToNativeObject(newColumn), (Infragistics.Controls.Grids.Column)WidgetUtilities.FromXfToNativeObject(oldColumn));
        }

        string IXamDataGridImplementation.ExportSerializedVisualModel()
        {
            return this.NativeElement.ExportSerializedVisualModel();
        }

        Infragistics.Controls.Grid.ExportData.VisualModelExport IXamDataGridImplementation.ExportVisualModel()
        {
            return this.NativeElement.ExportVisualModel();
        }

        void IXamDataGridImplementation.Flush()
        {
            this.NativeElement.Flush();
        }

        /// <summary>
        /// GetOrCreateXf returns the existing wrapper for the native column or creates one, so
        /// callers always get an element-side Column.
        /// </summary>
        Column IXamDataGridImplementation.GetColumnAtRenderedIndex(int index)
        {
            return (Column)ExternalObjectFactory.GetOrCreateXf(this.NativeElement.GetColumnAtRenderedIndex(index), null);
        }

        int IXamDataGridImplementation.GetFirstVisibleIndex()
        {
            return this.NativeElement.GetFirstVisibleIndex();
        }

        /// <summary>
        /// The hit test runs on the native grid with the given coordinates. The native cell info is
        /// then converted to its element-side wrapper.
        /// </summary>
        CellInfo IXamDataGridImplementation.GetHitCell(double x, double y)
        {
            return (CellInfo)WidgetUtilities.FromNativeToXfObject(this.NativeElement.GetHitCell(x, y));
        }

        int IXamDataGridImplementation.GetLastVisibleIndex()
        {
            return this.NativeElement.GetLastVisibleIndex();
        }

        Infragistics.Core.Controls.DataSource.ISummaryResult[] IXamDataGridImplementation.GetRootSummaryResults()
        {
            return this.NativeElement.GetRootSummaryResults();
        }

        /// <summary>
        /// One array of results for each summary row in the given section, as the native grid
        /// returns them.
        /// </summary>
        Infragistics.Core.Controls.DataSource.ISummaryResult[][] IXamDataGridImplementation.GetSectionSummaryResults(int sectionIndex)
        {
            return this.NativeElement.GetSectionSummaryResults(sectionIndex);
        }

        /// <summary>
        /// The element-side column is converted to its native column before the native grid hides
        /// and removes it.
        /// </summary>
        void IXamDataGridImplementation.HideThenRemoveColumn(Column column)
        {
            this.NativeElement.HideThenRemoveColumn((Infragistics.Controls.Grids.Column)WidgetUtilities.FromXfToNativeObject(column));
        }

        void IXamDataGridImplementation.InvalidateVisibleRows()
        {
            this.NativeElement.InvalidateVisibleRows();
        }

        void IXamDataGridImplementation.MoveColumn(int oldIndex, int newIndex)
        {
            this.NativeElement.MoveColumn(oldIndex, newIndex);
        }

        void IXamDataGridImplementation.MoveColumnLeft(int columnIndex)
        {
            this.NativeElement.MoveColumnLeft(columnIndex);
        }

        void IXamDataGridImplementation.MoveColumnRight(int columnIndex)
        {
            this.NativeElement.MoveColumnRight(columnIndex);
        }

        /// <summary>
        /// The Notify methods forward change notifications for the items source to the native grid,
        /// with index and items as given.
        /// </summary>
        void IXamDataGridImplementation.NotifyClearItems()
        {
            this.NativeElement.NotifyClearItems();
        }

        void IXamDataGridImplementation.NotifyInsertItem(int index, Object newItem)
        {
            this.NativeElement.NotifyInsertItem(index, newItem);
        }

        void IXamDataGridImplementation.NotifyRemoveItem(int index, Object oldItem)
        {
            this.NativeElement.NotifyRemoveItem(index, oldItem);
        }

        void IXamDataGridImplementation.NotifySetItem(int index, Object oldItem, Object newItem)
        {
            this.NativeElement.NotifySetItem(index, oldItem, newItem);
        }

        /// <summary>
        /// The column is converted to native. The pinned position value is passed through as it is.
        /// </summary>
        void IXamDataGridImplementation.PinColumn(Column column, PinnedPositions position)
        {
            this.NativeElement.PinColumn((Infragistics.Controls.Grids.Column)WidgetUtilities.FromXfToNativeObject(column), position);
        }

        void IXamDataGridImplementation.Refresh()
        {
            this.NativeElement.Refresh();
        }

        /// <summary>
        /// The cell key wrapper is converted to a native CellKey. The resolved value is returned
        /// unconverted.
        /// </summary>
        Object IXamDataGridImplementation.ResolveCellValue(CellKey cellKey)
        {
            return this.NativeElement.ResolveCellValue((Infragistics.Controls.Grids.CellKey)WidgetUtilities.FromXfToNativeObject(cellKey));
        }

        Object IXamDataGridImplementation.ResolveCellValueFromPosition(int row, int column)
        {
            return this.NativeElement.ResolveCellValueFromPosition(row, column);
        }

        /// <summary>
        /// The scroll methods take double row or column positions and pass them to the native grid
        /// unchanged.
        /// </summary>
        void IXamDataGridImplementation.ScrollToColumnByIndex(double columnNumber)
        {
            this.NativeElement.ScrollToColumnByIndex(columnNumber);
        }

        bool IXamDataGridImplementation.ScrollToItem(Object item)
        {
            return this.NativeElement.ScrollToItem(item);
        }

        void IXamDataGridImplementation.ScrollToLastRowByIndex(double rowNumber)
        {
            this.NativeElement.ScrollToLastRowByIndex(rowNumber);
        }

        bool IXamDataGridImplementation.ScrollToPrimaryKey(Object[] key)
        {
            return this.NativeElement.ScrollToPrimaryKey(key);
        }

        void IXamDataGridImplementation.ScrollToRowByIndex(double rowNumber)
        {
            this.NativeElement.ScrollToRowByIndex(rowNumber);
        }

        /// <summary>
        /// The native grid receives the state name as given.
        /// </summary>
        void IXamDataGridImplementation.SetActiveResponsiveState(string name)
        {
            this.NativeElement.SetActiveResponsiveState(name);
        }

        /// <summary>
        /// Rebuilds all wiring for a new element, or removes it when newElement is null. The order
        /// matters. First the old synchronizers are disposed. Then the links between element and
        /// native grid are rebuilt, and new synchronizers are created and run. Next the native grid
        /// is seeded from every property the element has set. Only then are the change handlers
        /// attached, and finally the read-only Actual values are copied back.
        /// </summary>
        protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
        {
            // Every synchronizer is disposed before any link is changed, so that none of them
            // keeps relaying between the old element's lists and the native lists during the
            // switch.
            if (_columnsMediator != null)
            {
                _columnsMediator.Dispose();
                _columnsMediator = null;
            }
            if (_filterExpressionsMediator != null)
            {
                _filterExpressionsMediator.Dispose();
                _filterExpressionsMediator = null;
            }
            if (_groupDescriptionsMediator != null)
            {
                _groupDescriptionsMediator.Dispose();
                _groupDescriptionsMediator = null;
            }
            if (_pinnedItemsMediator != null)
            {
                _pinnedItemsMediator.Dispose();
                _pinnedItemsMediator = null;
            }
            if (_pinnedKeysMediator != null)
            {
                _pinnedKeysMediator.Dispose();
                _pinnedKeysMediator = null;
            }
            if (_responsiveStatesMediator != null)
            {
                _responsiveStatesMediator.Dispose();
                _responsiveStatesMediator = null;
            }
            if (_selectedCellRangesMediator != null)
            {
                _selectedCellRangesMediator.Dispose();
                _selectedCellRangesMediator = null;
            }
            if (_selectedCellsMediator != null)
            {
                _selectedCellsMediator.Dispose();
                _selectedCellsMediator = null;
            }
            if (_selectedItemsMediator != null)
            {
                _selectedItemsMediator.Dispose();
                _selectedItemsMediator = null;
            }
            if (_selectedKeysMediator != null)
            {
                _selectedKeysMediator.Dispose();
                _selectedKeysMediator = null;
            }
            if (_sortDescriptionsMediator != null)
            {
                _sortDescriptionsMediator.Dispose();
                _sortDescriptionsMediator = null;
            }
            if (_summaryDescriptionsMediator != null)
            {
                _summaryDescriptionsMediator.Dispose();
                _summaryDescriptionsMediator = null;
            }
            // The link is cleared only if the old element still points at this native grid. A link
            // it has since been given to another grid is left alone.
            if (oldElement != null)
            {
                if (oldElement.ConcreteObject == this.NativeElement)
                {
                    oldElement.ConcreteObject = null;
                }
            }
            if (newElement != null)
            {
                // Links the new element to this native grid.
                newElement.ConcreteObject = this.NativeElement;
            }
            // Set even when newElement is null, so that on detach the native side no longer refers
            // to the old element.
            NativeElement.Implementation.XfExternalObject = newElement;
            // Routes the element's implementation calls. The old element gets null, and the new
            // one gets this mediator, whose IXamDataGridImplementation members forward to the
            // native grid.
            if (oldElement != null)
            {
                oldElement.InitializeImplementation(null);
            }
            if (newElement != null)
            {
                newElement.InitializeImplementation(this);
            }
            // Each factory returns null if the element or the native grid has no list for that
            // property. The null checks below then skip it.
            if (newElement != null)
            {
                _columnsMediator = this.CreateColumnsMediator(newElement.Columns, this.NativeElement.Columns);
                _filterExpressionsMediator = this.CreateFilterExpressionsMediator(newElement.FilterExpressions, this.NativeElement.FilterExpressions);
                _groupDescriptionsMediator = this.CreateGroupDescriptionsMediator(newElement.GroupDescriptions, this.NativeElement.GroupDescriptions);
                _pinnedItemsMediator = this.CreatePinnedItemsMediator(newElement.PinnedItems, this.NativeElement.PinnedItems);
                _pinnedKeysMediator = this.CreatePinnedKeysMediator(newElement.PinnedKeys, this.NativeElement.PinnedKeys);
                _responsiveStatesMediator = this.CreateResponsiveStatesMediator(newElement.ResponsiveStates, this.NativeElement.ResponsiveStates);
                _selectedCellRangesMediator = this.CreateSelectedCellRangesMediator(newElement.SelectedCellRanges, this.NativeElement.SelectedCellRanges);
                _selectedCellsMediator = this.CreateSelectedCellsMediator(newElement.SelectedCells, this.NativeElement.SelectedCells);
                _selectedItemsMediator = this.CreateSelectedItemsMediator(newElement.SelectedItems, this.NativeElement.SelectedItems);
                _selectedKeysMediator = this.CreateSelectedKeysMediator(newElement.SelectedKeys, this.NativeElement.SelectedKeys);
                _sortDescriptionsMediator = this.CreateSortDescriptionsMediator(newElement.SortDescriptions, this.NativeElement.SortDescriptions);
                _summaryDescriptionsMediator = this.CreateSummaryDescriptionsMediator(newElement.SummaryDescriptions, this.NativeElement.SummaryDescriptions);
            }
            if (newElement != null)
            {
                // Copies to interface-typed locals, because UpdateFromSource takes its parameters
                // by ref as ICollectionMediator. UpdateFromSource is then called on whatever each
                // local holds after that call.
                ICollectionMediator columnsCollectionMediator = _columnsMediator;
                ICollectionMediator filterExpressionsCollectionMediator = _filterExpressionsMediator;
                ICollectionMediator groupDescriptionsCollectionMediator = _groupDescriptionsMediator;
                ICollectionMediator pinnedItemsCollectionMediator = _pinnedItemsMediator;
                ICollectionMediator pinnedKeysCollectionMediator = _pinnedKeysMediator;
                ICollectionMediator responsiveStatesCollectionMediator = _responsiveStatesMediator;
                ICollectionMediator selectedCellRangesCollectionMediator = _selectedCellRangesMediator;
                ICollectionMediator selectedCellsCollectionMediator = _selectedCellsMediator;
                ICollectionMediator selectedItemsCollectionMediator = _selectedItemsMediator;
                ICollectionMediator selectedKeysCollectionMediator = _selectedKeysMediator;
                ICollectionMediator sortDescriptionsCollectionMediator = _sortDescriptionsMediator;
                ICollectionMediator summaryDescriptionsCollectionMediator = _summaryDescriptionsMediator;
                // UpdateFromSource first reconciles selected items with selected keys, and pinned
                // items with pinned keys. After that, each non-null synchronizer pushes the
                // element's list into the native list.
                this.UpdateFromSource(ref columnsCollectionMediator, ref filterExpressionsCollectionMediator, ref groupDescriptionsCollectionMediator, ref pinnedItemsCollectionMediator, ref pinnedKeysCollectionMediator, ref responsiveStatesCollectionMediator, ref selectedCellRangesCollectionMediator, ref selectedCellsCollectionMediator, ref selectedItemsCollectionMediator, ref selectedKeysCollectionMediator, ref sortDescriptionsCollectionMediator, ref summaryDescriptionsCollectionMediator); if (columnsCollectionMediator != null)
                {
                    columnsCollectionMediator.UpdateFromSource();
                }
                if (filterExpressionsCollectionMediator != null)
                {
                    filterExpressionsCollectionMediator.UpdateFromSource();
                }
                if (groupDescriptionsCollectionMediator != null)
                {
                    groupDescriptionsCollectionMediator.UpdateFromSource();
                }
                if (pinnedItemsCollectionMediator != null)
                {
                    pinnedItemsCollectionMediator.UpdateFromSource();
                }
                if (pinnedKeysCollectionMediator != null)
                {
                    pinnedKeysCollectionMediator.UpdateFromSource();
                }
                if (responsiveStatesCollectionMediator != null)
                {
                    responsiveStatesCollectionMediator.UpdateFromSource();
                }
                if (selectedCellRangesCollectionMediator != null)
                {
                    selectedCellRangesCollectionMediator.UpdateFromSource();
                }
                if (selectedCellsCollectionMediator != null)
                {
                    selectedCellsCollectionMediator.UpdateFromSource();
                }
                if (selectedItemsCollectionMediator != null)
                {
                    selectedItemsCollectionMediator.UpdateFromSource();
                }
                if (selectedKeysCollectionMediator != null)
                {
                    selectedKeysCollectionMediator.UpdateFromSource();
                }
                if (sortDescriptionsCollectionMediator != null)
                {
                    sortDescriptionsCollectionMediator.UpdateFromSource();
                }
                if (summaryDescriptionsCollectionMediator != null)
                {
                    summaryDescriptionsCollectionMediator.UpdateFromSource();
                }
            }
            // Removes the old element's handler before the new values are replayed, so that the
            // old element's changes are not relayed any more.
            if (oldElement != null)
            {
                oldElement.PropertyChanged -= OnElementPropertyChanged;
            }
            // The native handler is removed only when an element was attached. That is the only
            // case in which it was added, because the add below also requires an element.
            if (oldElement != null && this.NativeElement != null)
            {
                this.NativeElement.PropertyChanged -= OnNativePropertyChanged;
            }
            if (newElement != null)
            { 
                // Copied into a list before the loop, so that pushing values cannot disturb the
                // enumeration. The string overload is called directly, which bypasses the
                // reentrancy guard; every property the element has set is copied to the native
                // grid.
                List<string> elementPropertyChangedList = new List<string>(newElement.GetPropertiesWithValues());
                foreach (string propertyName in elementPropertyChangedList)
                {
                    OnElementPropertyChanged(propertyName);
                }
            }
            // Both handlers are attached only after the replay. Native change notifications raised
            // while values are being pushed are therefore not routed back into the element.
            if (newElement != null)
            {
                newElement.PropertyChanged += OnElementPropertyChanged;
            }
            if (newElement != null && this.NativeElement != null)
            {
                this.NativeElement.PropertyChanged += OnNativePropertyChanged;
            }
            // An empty name makes OnNativePropertyChanged copy all three Actual values from the
            // native grid into the element at once.
            if (newElement != null)
            {
                OnNativePropertyChanged("");
            }
        } 

        /// <summary>
        /// Relays an element property change to the native grid. The mapped name is recorded for
        /// the duration of the relay, so that any change it causes on the native side under the
        /// same shared key is ignored.
        /// </summary>
        private void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Stops relaying after the element has been detached, in case a notification is still
            // delivered.
            if (XamarinFormElement == null)
            {
                return;
            }
            // The dictionary lookup needs a non-null key. ConcurrentDictionary throws on null, so
            // a null name is looked up as empty.
            string currentPropertyName = e.PropertyName ?? "";
            bool useInternalMap = XamDataGridMediator<TElement, TNative>.XfToInternalTable.Count > 0;
            // The tables hold entries from the static constructor, so the lookup runs. When it
            // fails, the out parameter is left null, so the raw name is put back. For example,
            // RowHeight is not in the table and stays RowHeight, while CellFontAttributes becomes
            // CellTextStyle.
            if (useInternalMap && !XamDataGridMediator<TElement, TNative>.XfToInternalTable.TryGetValue(currentPropertyName, out currentPropertyName))
            {
                currentPropertyName = e.PropertyName;
            }
            // Example: the element raises CellFontSize, which maps to CellTextStyle, and the guard
            // records it. Setting the native CellFontSize then raises a native CellFontSize, which
            // also maps to CellTextStyle. That equals the guard, so it is dropped instead of being
            // relayed back.
            if (currentPropertyName == _currentInternalPropertyChanged)
            {
                return;
            }
            string oldInternalProperty = _currentInternalPropertyChanged;
            _currentInternalPropertyChanged = currentPropertyName;
            // The previous guard value is restored in finally. A nested change under a different
            // key is still relayed, and a relay that throws does not leave the guard stuck.
            try
            {
                OnElementPropertyChanged(e.PropertyName);
            }
            finally
            {
                _currentInternalPropertyChanged = oldInternalProperty;
            }
        }

        /// <summary>
        /// Copies one named property from the element to the native grid. A null or unknown name
        /// matches no case and does nothing, so only the names listed here are relayed.
        /// </summary>
        internal virtual void OnElementPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case "ActivationMode":
                    // Enum and value properties are copied across unchanged.
                    NativeElement.ActivationMode = XamarinFormElement.ActivationMode;
                    break;
                case "ActiveCell":
                    // Wrapper objects such as the active cell position are converted to their
                    // native counterparts. The cast throws if the converter returns a different
                    // type.
                    NativeElement.ActiveCell = (Infragistics.Controls.Grids.GridCellPosition)WidgetUtilities.FromXfToNativeObject(XamarinFormElement.ActiveCell);
                    break;
                case "AnimationSettings":
                    NativeElement.AnimationSettings = (Infragistics.Controls.Grids.GridAnimationSettings)WidgetUtilities.FromXfToNativeObject(XamarinFormElement.AnimationSettings);
                    break;
                case "AutoGenerateColumns":
                    NativeElement.AutoGenerateColumns = XamarinFormElement.AutoGenerateColumns;
                    break;
                case "CellBackground":
                    // Colors and brushes take two steps: first from the Xamarin.Forms value to the
                    // internal form, then from the internal form to the native value.
                    NativeElement.CellBackground = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.CellBackground));
                    break;
                case "CellDataLoadedAnimationMode":
                    NativeElement.CellDataLoadedAnimationMode = XamarinFormElement.CellDataLoadedAnimationMode;
                    break;
                case "CellSelectedBackground":
                    NativeElement.CellSelectedBackground = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.CellSelectedBackground));
                    break;
                case "CellSelectionAnimationMode":
                    NativeElement.CellSelectionAnimationMode = XamarinFormElement.CellSelectionAnimationMode;
                    break;
                case "CellTextColor":
                    NativeElement.CellTextColor = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.CellTextColor));
                    break;
                case "CellFontFamily":
                    // Font family and size are copied directly. Each still shares the
                    // CellTextStyle key with the attributes case, for the guard.
                    NativeElement.CellFontFamily = XamarinFormElement.CellFontFamily;
                    break;
                case "CellFontSize":
                    NativeElement.CellFontSize = XamarinFormElement.CellFontSize;
                    break;
                case "CellFontAttributes":
                    // Xamarin.Forms font attributes are converted to the native font style, whose
                    // property has a different name (CellFontStyle).
                    NativeElement.CellFontStyle = PlatformAPIConverter.ToTypefaceStyle(XamarinFormElement.CellFontAttributes);
                    break;
                case "ColumnAddingAnimationMode":
                    NativeElement.ColumnAddingAnimationMode = XamarinFormElement.ColumnAddingAnimationMode;
                    break;
                case "ColumnAnimationSettings":
                    NativeElement.ColumnAnimationSettings = (Infragistics.Controls.Grids.GridColumnAnimationSettings)WidgetUtilities.FromXfToNativeObject(XamarinFormElement.ColumnAnimationSettings);
                    break;
                case "ColumnExchangingAnimationMode":
                    NativeElement.ColumnExchangingAnimationMode = XamarinFormElement.ColumnExchangingAnimationMode;
                    break;
                case "ColumnHidingAnimationMode":
                    NativeElement.ColumnHidingAnimationMode = XamarinFormElement.ColumnHidingAnimationMode;
                    break;
                case "ColumnMovingAnimationMode":
                    NativeElement.ColumnMovingAnimationMode = XamarinFormElement.ColumnMovingAnimationMode;
                    break;
                case "ColumnPropertyUpdatingAnimationMode":
                    NativeElement.ColumnPropertyUpdatingAnimationMode = XamarinFormElement.ColumnPropertyUpdatingAnimationMode;
                    break;
                case "ColumnShowingAnimationMode":
                    NativeElement.ColumnShowingAnimationMode = XamarinFormElement.ColumnShowingAnimationMode;
                    break;
                case "DataSourceDesiredProperties":
                    // The list of desired data-source properties is handed over as it is, without
                    // conversion.
                    NativeElement.DataSourceDesiredProperties = XamarinFormElement.DataSourceDesiredProperties;
                    break;
                case "DefaultColumnMinWidth":
                    NativeElement.DefaultColumnMinWidth = XamarinFormElement.DefaultColumnMinWidth;
                    break;
                case "DefaultColumnWidth":
                    NativeElement.DefaultColumnWidth = (Infragistics.Controls.Grids.ColumnWidth)WidgetUtilities.FromXfToNativeObject(XamarinFormElement.DefaultColumnWidth);
                    break;
                case "GroupHeaderDisplayMode":
                    NativeElement.GroupHeaderDisplayMode = XamarinFormElement.GroupHeaderDisplayMode;
                    break;
                case "GroupSummaryDisplayMode":
                    NativeElement.GroupSummaryDisplayMode = XamarinFormElement.GroupSummaryDisplayMode;
                    break;
                case "HeaderBackground":
                    NativeElement.HeaderBackground = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.HeaderBackground));
                    break;
                case "HeaderClickAction":
                    NativeElement.HeaderClickAction = XamarinFormElement.HeaderClickAction;
                    break;
                case "HeaderHeight":
                    NativeElement.HeaderHeight = XamarinFormElement.HeaderHeight;
                    break;
                case "HeaderSeparator":
                    // Receives the separator the native grid still holds before the assignment
                    // below replaces it. The order of these two lines matters: reversing them
                    // would pass the new separator in place of the old one.
                    BindableBase.SetParentFromXfChange(XamarinFormElement, NativeElement.HeaderSeparator, XamarinFormElement.HeaderSeparator);
                    NativeElement.HeaderSeparator = (Infragistics.Controls.Grids.HeaderSeparator)WidgetUtilities.FromXfToNativeObject(XamarinFormElement.HeaderSeparator);
                    break;
                case "HeaderSeparatorBackground":
                    NativeElement.HeaderSeparatorBackground = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.HeaderSeparatorBackground));
                    break;
                case "HeaderSeparatorWidth":
                    NativeElement.HeaderSeparatorWidth = XamarinFormElement.HeaderSeparatorWidth;
                    break;
                case "HeaderSortIndicatorColor":
                    NativeElement.HeaderSortIndicatorColor = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.HeaderSortIndicatorColor));
                    break;
                case "HeaderSortIndicatorStyle":
                    NativeElement.HeaderSortIndicatorStyle = XamarinFormElement.HeaderSortIndicatorStyle;
                    break;
                case "HeaderTextColor":
                    NativeElement.HeaderTextColor = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.HeaderTextColor));
                    break;
                case "HeaderFontFamily":
                    NativeElement.HeaderFontFamily = XamarinFormElement.HeaderFontFamily;
                    break;
                case "HeaderFontSize":
                    NativeElement.HeaderFontSize = XamarinFormElement.HeaderFontSize;
                    break;
                case "HeaderFontAttributes":
                    NativeElement.HeaderFontStyle = PlatformAPIConverter.ToTypefaceStyle(XamarinFormElement.HeaderFontAttributes);
                    break;
                case "Inset":
                    // Inset goes through the same two-step conversion as the colors, ending in the
                    // native value type.
                    NativeElement.Inset = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.Inset));
                    break;
                case "IsFilterUIEnabled":
                    NativeElement.IsFilterUIEnabled = XamarinFormElement.IsFilterUIEnabled;
                    break;
                case "IsGroupExpandedDefault":
                    NativeElement.IsGroupExpandedDefault = XamarinFormElement.IsGroupExpandedDefault;
                    break;
                case "IsGroupRowSticky":
                    NativeElement.IsGroupRowSticky = XamarinFormElement.IsGroupRowSticky;
                    break;
                case "IsHeaderSeparatorVisible":
                    NativeElement.IsHeaderSeparatorVisible = XamarinFormElement.IsHeaderSeparatorVisible;
                    break;
                case "IsPlaceholderRenderingEnabled":
                    NativeElement.IsPlaceholderRenderingEnabled = XamarinFormElement.IsPlaceholderRenderingEnabled;
                    break;
                case "ItemsSource":
                    // The items source object is passed through unconverted. The native grid's
                    // resulting ActualDataSource comes back through OnNativePropertyChanged.
                    NativeElement.ItemsSource = XamarinFormElement.ItemsSource;
                    break;
                case "LastStickyRowBackground":
                    NativeElement.LastStickyRowBackground = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.LastStickyRowBackground));
                    break;
                case "PinnedAreaSeparatorWidth":
                    NativeElement.PinnedAreaSeparatorWidth = XamarinFormElement.PinnedAreaSeparatorWidth;
                    break;
                case "PinnedRowBackground":
                    NativeElement.PinnedRowBackground = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.PinnedRowBackground));
                    break;
                case "PinnedRowOpacity":
                    NativeElement.PinnedRowOpacity = XamarinFormElement.PinnedRowOpacity;
                    break;
                case "PrimaryKey":
                    // Passed as it is. The native grid's resolved key comes back as
                    // ActualPrimaryKey through OnNativePropertyChanged.
                    NativeElement.PrimaryKey = XamarinFormElement.PrimaryKey;
                    break;
                case "ReactsToFilterChanges":
                    NativeElement.ReactsToFilterChanges = XamarinFormElement.ReactsToFilterChanges;
                    break;
                case "ReactsToGroupChanges":
                    NativeElement.ReactsToGroupChanges = XamarinFormElement.ReactsToGroupChanges;
                    break;
                case "ReactsToSortChanges":
                    NativeElement.ReactsToSortChanges = XamarinFormElement.ReactsToSortChanges;
                    break;
                case "RowHeight":
                    NativeElement.RowHeight = XamarinFormElement.RowHeight;
                    break;
                case "RowSelectionAnimationMode":
                    NativeElement.RowSelectionAnimationMode = XamarinFormElement.RowSelectionAnimationMode;
                    break;
                case "RowSeparator":
                    // Same order as HeaderSeparator: the current native separator is passed before
                    // the new one is assigned.
                    BindableBase.SetParentFromXfChange(XamarinFormElement, NativeElement.RowSeparator, XamarinFormElement.RowSeparator);
                    NativeElement.RowSeparator = (Infragistics.Controls.Grids.RowSeparator)WidgetUtilities.FromXfToNativeObject(XamarinFormElement.RowSeparator);
                    break;
                case "RowSeparatorBackground":
                    NativeElement.RowSeparatorBackground = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.RowSeparatorBackground));
                    break;
                case "RowSeparatorHeight":
                    NativeElement.RowSeparatorHeight = XamarinFormElement.RowSeparatorHeight;
                    break;
                case "RowSeparatorLastStickyRowBackground":
                    NativeElement.RowSeparatorLastStickyRowBackground = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.RowSeparatorLastStickyRowBackground));
                    break;
                case "RowSeparatorPinnedRowBackground":
                    NativeElement.RowSeparatorPinnedRowBackground = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.RowSeparatorPinnedRowBackground));
                    break;
                case "RowSeparatorStickyRowBackground":
                    NativeElement.RowSeparatorStickyRowBackground = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.RowSeparatorStickyRowBackground));
                    break;
                case "SectionHeader":
                    // The section header wrapper is converted to its native object and assigned
                    // with no parent handling.
                    NativeElement.SectionHeader = (Infragistics.Controls.Grids.SectionHeader)WidgetUtilities.FromXfToNativeObject(XamarinFormElement.SectionHeader);
                    break;
                case "SectionHeaderBackground":
                    NativeElement.SectionHeaderBackground = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.SectionHeaderBackground));
                    break;
                case "SectionHeaderSelectedBackground":
                    NativeElement.SectionHeaderSelectedBackground = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.SectionHeaderSelectedBackground));
                    break;
                case "SectionHeaderTextColor":
                    NativeElement.SectionHeaderTextColor = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.SectionHeaderTextColor));
                    break;
                case "SectionHeaderFontFamily":
                    NativeElement.SectionHeaderFontFamily = XamarinFormElement.SectionHeaderFontFamily;
                    break;
                case "SectionHeaderFontSize":
                    NativeElement.SectionHeaderFontSize = XamarinFormElement.SectionHeaderFontSize;
                    break;
                case "SectionHeaderFontAttributes":
                    NativeElement.SectionHeaderFontStyle = PlatformAPIConverter.ToTypefaceStyle(XamarinFormElement.SectionHeaderFontAttributes);
                    break;
                case "SelectionMode":
                    NativeElement.SelectionMode = XamarinFormElement.SelectionMode;
                    break;
                case "StickyRowBackground":
                    NativeElement.StickyRowBackground = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.StickyRowBackground));
                    break;
                case "SummaryRootBackground":
                    NativeElement.SummaryRootBackground = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.SummaryRootBackground));
                    break;
                case "SummaryRootNameTextColor":
                    NativeElement.SummaryRootNameTextColor = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.SummaryRootNameTextColor));
                    break;
                case "SummaryRootSelectedBackground":
                    NativeElement.SummaryRootSelectedBackground = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.SummaryRootSelectedBackground));
                    break;
                case "SummaryRootTextColor":
                    NativeElement.SummaryRootTextColor = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.SummaryRootTextColor));
                    break;
                case "SummaryRowRoot":
                    // Summary row wrappers are converted to native objects, like the section
                    // header.
                    NativeElement.SummaryRowRoot = (Infragistics.Controls.Grids.SummaryRowRoot)WidgetUtilities.FromXfToNativeObject(XamarinFormElement.SummaryRowRoot);
                    break;
                case "SummaryRowSection":
                    NativeElement.SummaryRowSection = (Infragistics.Controls.Grids.SummaryRowSection)WidgetUtilities.FromXfToNativeObject(XamarinFormElement.SummaryRowSection);
                    break;
                case "SummaryScope":
                    NativeElement.SummaryScope = XamarinFormElement.SummaryScope;
                    break;
                case "SummarySectionBackground":
                    NativeElement.SummarySectionBackground = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.SummarySectionBackground));
                    break;
                case "SummarySectionNameTextColor":
                    NativeElement.SummarySectionNameTextColor = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.SummarySectionNameTextColor));
                    break;
                case "SummarySectionSelectedBackground":
                    NativeElement.SummarySectionSelectedBackground = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.SummarySectionSelectedBackground));
                    break;
                case "SummarySectionTextColor":
                    NativeElement.SummarySectionTextColor = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.SummarySectionTextColor));
                    break;
                case "SummarySectionFontFamily":
                    NativeElement.SummarySectionFontFamily = XamarinFormElement.SummarySectionFontFamily;
                    break;
                case "SummarySectionFontSize":
                    NativeElement.SummarySectionFontSize = XamarinFormElement.SummarySectionFontSize;
                    break;
                case "SummarySectionFontAttributes":
                    NativeElement.SummarySectionFontStyle = PlatformAPIConverter.ToTypefaceStyle(XamarinFormElement.SummarySectionFontAttributes);
                    break;
                case "SummaryFontFamily":
                    NativeElement.SummaryFontFamily = XamarinFormElement.SummaryFontFamily;
                    break;
                case "SummaryFontSize":
                    NativeElement.SummaryFontSize = XamarinFormElement.SummaryFontSize;
                    break;
                case "SummaryFontAttributes":
                    // The last text-style group. These three cases share the SummaryTextStyle key
                    // in both tables.
                    NativeElement.SummaryFontStyle = PlatformAPIConverter.ToTypefaceStyle(XamarinFormElement.SummaryFontAttributes);
                    break;
            }
        } 

        /// <summary>
        /// Mirror of the element handler. Native names are mapped through NativeToInternalTable, so
        /// the native echo of a change started on the element side is dropped.
        /// </summary>
        private void OnNativePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (XamarinFormElement == null)
            {
                return;
            }
            // A null name becomes empty for the lookup. After a failed lookup the original null is
            // restored, and the string overload treats it as a request to refresh all values.
            string currentPropertyName = e.PropertyName ?? "";
            bool useInternalMap = XamDataGridMediator<TElement, TNative>.NativeToInternalTable.Count > 0;
            if (useInternalMap && !XamDataGridMediator<TElement, TNative>.NativeToInternalTable.TryGetValue(currentPropertyName, out currentPropertyName))
            {
                currentPropertyName = e.PropertyName;
            }
            // If this native change maps to the key of a relay already in progress, it is the echo
            // of that relay and is ignored.
            if (currentPropertyName == _currentInternalPropertyChanged)
            {
                return;
            }
            string oldInternalProperty = _currentInternalPropertyChanged;
            _currentInternalPropertyChanged = currentPropertyName;
            try
            {
                OnNativePropertyChanged(e.PropertyName);
            }
            finally
            {
                _currentInternalPropertyChanged = oldInternalProperty;
            }
        }

        /// <summary>
        /// Only the three read-only Actual values flow from the native grid to the element. Any
        /// other native name is ignored.
        /// </summary>
        internal virtual void OnNativePropertyChanged(string propertyName)
        {
            // An empty or null name means the change is unspecified, so all three Actual values
            // are copied. OnElementChanged uses this to seed a newly attached element.
            if (string.IsNullOrEmpty(propertyName))
            { 

                ((IElementController)XamarinFormElement).SetValueFromRenderer(XamDataGrid.ActualDataSourcePropertyKey, this.NativeElement.ActualDataSource);
                ((IElementController)XamarinFormElement).SetValueFromRenderer(XamDataGrid.ActualPrimaryKeyPropertyKey, this.NativeElement.ActualPrimaryKey);
                ((IElementController)XamarinFormElement).SetValueFromRenderer(XamDataGrid.ActualVisibleRegionPropertyKey, XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(NativeElement.ActualVisibleRegion)));
                // The early return keeps the switch below from running for an empty name.
                return;
            }
            switch (propertyName)
            {
                case "ActualDataSource":
                    ((IElementController)XamarinFormElement).SetValueFromRenderer(XamDataGrid.ActualDataSourcePropertyKey, this.NativeElement.ActualDataSource);
                    break;
                case "ActualPrimaryKey":
                    ((IElementController)XamarinFormElement).SetValueFromRenderer(XamDataGrid.ActualPrimaryKeyPropertyKey, this.NativeElement.ActualPrimaryKey);
                    break;
                case "ActualVisibleRegion":
                    ((IElementController)XamarinFormElement).SetValueFromRenderer(XamDataGrid.ActualVisibleRegionPropertyKey, XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(NativeElement.ActualVisibleRegion)));
                    break;
            }
        } 

        /// <summary>
        /// The cast throws for an object that is not a TElement. A null source detaches the current
        /// element.
        /// </summary>
        void IXFMediator.SetSource(Object newSource)
        {
            this.XamarinFormElement = (TElement)newSource;
        }

        /// <summary>
        /// Of the twelve references it receives, only the selected and pinned pairs are used. Items
        /// and keys are reconciled before the individual mediators push their lists.
        /// </summary>
        private void UpdateFromSource(ref ICollectionMediator columnsMediator, ref ICollectionMediator filterExpressionsMediator, ref ICollectionMediator groupDescriptionsMediator, ref ICollectionMediator pinnedItemsMediator, ref ICollectionMediator pinnedKeysMediator, ref ICollectionMediator responsiveStatesMediator, ref ICollectionMediator selectedCellRangesMediator, ref ICollectionMediator selectedCellsMediator, ref ICollectionMediator selectedItemsMediator, ref ICollectionMediator selectedKeysMediator, ref ICollectionMediator sortDescriptionsMediator, ref ICollectionMediator summaryDescriptionsMediator)
        {
            // The selected items/keys pair is reconciled first, then the pinned items/keys pair.
            this.SyncCollections(selectedItemsMediator, selectedKeysMediator); this.SyncCollections(pinnedItemsMediator, pinnedKeysMediator);
        }

        /// <summary>
        /// Converts the native event arguments to their element-side wrapper and raises the event
        /// with this mediator as sender.
        /// </summary>
        private void OnNativeElement_ActiveCellChanged(object sender, Infragistics.Controls.Grids.GridActiveCellChangedEventArgs args)
        {
            var e = (GridActiveCellChangedEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _activeCellChanged(this, e);
        }
        /// <summary>
        /// Holds the element-side subscribers. The native event is hooked only while this delegate
        /// is non-null.
        /// </summary>
        private GridActiveCellChangedEventHandler _activeCellChanged;
        /// <summary>
        /// The native ActiveCellChanged event is hooked when the first subscriber is added and
        /// unhooked when the last one is removed. While nobody listens on the element side, the
        /// native grid holds no handler of this mediator. The same pattern is used by every event
        /// below.
        /// </summary>
        event GridActiveCellChangedEventHandler IXamDataGridImplementation.ActiveCellChanged
        {
            add
            {
                // Capturing the delegate before the change lets the accessor tell a transition
                // from none to some subscribers apart from one that merely adds another handler.
                var oldHandler = _activeCellChanged;
                _activeCellChanged += value;
                // The native hook is added only on the transition from no subscribers to some.
                // Adding a second handler does not subscribe to the native event twice.
                if (_activeCellChanged != null && oldHandler == null)
                {
                    this.NativeElement.ActiveCellChanged += OnNativeElement_ActiveCellChanged;
                }
            }
            remove
            {
                var oldHandler = _activeCellChanged;
                _activeCellChanged -= value;
                // The native hook is removed only when the last subscriber goes, so that other
                // subscribers keep receiving the event.
                if (_activeCellChanged == null && oldHandler != null)
                {
                    this.NativeElement.ActiveCellChanged -= OnNativeElement_ActiveCellChanged;
                }
            }
        }

        /// <summary>
        /// Cell click arguments are converted to their element-side wrapper before subscribers see
        /// them.
        /// </summary>
        private void OnNativeElement_CellClicked(object sender, Infragistics.Controls.Grids.GridCellEventArgs args)
        {
            var e = (GridCellEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _cellClicked(this, e);
        }
        private GridCellEventHandler _cellClicked;
        event GridCellEventHandler IXamDataGridImplementation.CellClicked
        {
            add
            {
                var oldHandler = _cellClicked;
                _cellClicked += value;
                if (_cellClicked != null && oldHandler == null)
                {
                    this.NativeElement.CellClicked += OnNativeElement_CellClicked;
                }
            }
            remove
            {
                var oldHandler = _cellClicked;
                _cellClicked -= value;
                if (_cellClicked == null && oldHandler != null)
                {
                    this.NativeElement.CellClicked -= OnNativeElement_CellClicked;
                }
            }
        }

        /// <summary>
        /// Animation events carry plain EventArgs, so the arguments are passed through unconverted
        /// and only the sender is replaced.
        /// </summary>
        private void OnNativeElement_ColumnExchangingAnimationCanceled(object sender, EventArgs e)
        {
            _columnExchangingAnimationCanceled(this, e);
        }
        private System.EventHandler<System.EventArgs> _columnExchangingAnimationCanceled;
        event System.EventHandler<System.EventArgs> IXamDataGridImplementation.ColumnExchangingAnimationCanceled
        {
            add
            {
                var oldHandler = _columnExchangingAnimationCanceled;
                _columnExchangingAnimationCanceled += value;
                if (_columnExchangingAnimationCanceled != null && oldHandler == null)
                {
                    this.NativeElement.ColumnExchangingAnimationCanceled += OnNativeElement_ColumnExchangingAnimationCanceled;
                }
            }
            remove
            {
                var oldHandler = _columnExchangingAnimationCanceled;
                _columnExchangingAnimationCanceled -= value;
                if (_columnExchangingAnimationCanceled == null && oldHandler != null)
                {
                    this.NativeElement.ColumnExchangingAnimationCanceled -= OnNativeElement_ColumnExchangingAnimationCanceled;
                }
            }
        }

        /// <summary>
        /// Same pass-through as the canceled event, for a completed column exchange.
        /// </summary>
        private void OnNativeElement_ColumnExchangingAnimationCompleted(object sender, EventArgs e)
        {
            _columnExchangingAnimationCompleted(this, e);
        }
        private System.EventHandler<System.EventArgs> _columnExchangingAnimationCompleted;
        event System.EventHandler<System.EventArgs> IXamDataGridImplementation.ColumnExchangingAnimationCompleted
        {
            add
            {
                var oldHandler = _columnExchangingAnimationCompleted;
                _columnExchangingAnimationCompleted += value;
                if (_columnExchangingAnimationCompleted != null && oldHandler == null)
                {
                    this.NativeElement.ColumnExchangingAnimationCompleted += OnNativeElement_ColumnExchangingAnimationCompleted;
                }
            }
            remove
            {
                var oldHandler = _columnExchangingAnimationCompleted;
                _columnExchangingAnimationCompleted -= value;
                if (_columnExchangingAnimationCompleted == null && oldHandler != null)
                {
                    this.NativeElement.ColumnExchangingAnimationCompleted -= OnNativeElement_ColumnExchangingAnimationCompleted;
                }
            }
        }

        /// <summary>
        /// Converts native hidden-state arguments to their element-side wrapper before raising the
        /// event.
        /// </summary>
        private void OnNativeElement_ColumnHiddenChanged(object sender, Infragistics.Controls.Grids.ColumnHiddenChangedEventArgs args)
        {
            var e = (ColumnHiddenChangedEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _columnHiddenChanged(this, e);
        }
        private ColumnHiddenChanged _columnHiddenChanged;
        event ColumnHiddenChanged IXamDataGridImplementation.ColumnHiddenChanged
        {
            add
            {
                var oldHandler = _columnHiddenChanged;
                _columnHiddenChanged += value;
                if (_columnHiddenChanged != null && oldHandler == null)
                {
                    this.NativeElement.ColumnHiddenChanged += OnNativeElement_ColumnHiddenChanged;
                }
            }
            remove
            {
                var oldHandler = _columnHiddenChanged;
                _columnHiddenChanged -= value;
                if (_columnHiddenChanged == null && oldHandler != null)
                {
                    this.NativeElement.ColumnHiddenChanged -= OnNativeElement_ColumnHiddenChanged;
                }
            }
        }

        /// <summary>
        /// Pass-through for column hiding animations, with plain EventArgs.
        /// </summary>
        private void OnNativeElement_ColumnHidingAnimationCanceled(object sender, EventArgs e)
        {
            _columnHidingAnimationCanceled(this, e);
        }
        private System.EventHandler<System.EventArgs> _columnHidingAnimationCanceled;
        event System.EventHandler<System.EventArgs> IXamDataGridImplementation.ColumnHidingAnimationCanceled
        {
            add
            {
                var oldHandler = _columnHidingAnimationCanceled;
                _columnHidingAnimationCanceled += value;
                if (_columnHidingAnimationCanceled != null && oldHandler == null)
                {
                    this.NativeElement.ColumnHidingAnimationCanceled += OnNativeElement_ColumnHidingAnimationCanceled;
                }
            }
            remove
            {
                var oldHandler = _columnHidingAnimationCanceled;
                _columnHidingAnimationCanceled -= value;
                if (_columnHidingAnimationCanceled == null && oldHandler != null)
                {
                    this.NativeElement.ColumnHidingAnimationCanceled -= OnNativeElement_ColumnHidingAnimationCanceled;
                }
            }
        }

        /// <summary>
        /// Pass-through for a completed column hiding animation.
        /// </summary>
        private void OnNativeElement_ColumnHidingAnimationCompleted(object sender, EventArgs e)
        {
            _columnHidingAnimationCompleted(this, e);
        }
        private System.EventHandler<System.EventArgs> _columnHidingAnimationCompleted;
        event System.EventHandler<System.EventArgs> IXamDataGridImplementation.ColumnHidingAnimationCompleted
        {
            add
            {
                var oldHandler = _columnHidingAnimationCompleted;
                _columnHidingAnimationCompleted += value;
                if (_columnHidingAnimationCompleted != null && oldHandler == null)
                {
                    this.NativeElement.ColumnHidingAnimationCompleted += OnNativeElement_ColumnHidingAnimationCompleted;
                }
            }
            remove
            {
                var oldHandler = _columnHidingAnimationCompleted;
                _columnHidingAnimationCompleted -= value;
                if (_columnHidingAnimationCompleted == null && oldHandler != null)
                {
                    this.NativeElement.ColumnHidingAnimationCompleted -= OnNativeElement_ColumnHidingAnimationCompleted;
                }
            }
        }

        /// <summary>
        /// Pass-through for a canceled column moving animation.
        /// </summary>
        private void OnNativeElement_ColumnMovingAnimationCanceled(object sender, EventArgs e)
        {
            _columnMovingAnimationCanceled(this, e);
        }
        private System.EventHandler<System.EventArgs> _columnMovingAnimationCanceled;
        event System.EventHandler<System.EventArgs> IXamDataGridImplementation.ColumnMovingAnimationCanceled
        {
            add
            {
                var oldHandler = _columnMovingAnimationCanceled;
                _columnMovingAnimationCanceled += value;
                if (_columnMovingAnimationCanceled != null && oldHandler == null)
                {
                    this.NativeElement.ColumnMovingAnimationCanceled += OnNativeElement_ColumnMovingAnimationCanceled;
                }
            }
            remove
            {
                var oldHandler = _columnMovingAnimationCanceled;
                _columnMovingAnimationCanceled -= value;
                if (_columnMovingAnimationCanceled == null && oldHandler != null)
                {
                    this.NativeElement.ColumnMovingAnimationCanceled -= OnNativeElement_ColumnMovingAnimationCanceled;
                }
            }
        }

        /// <summary>
        /// Pass-through for a completed column moving animation.
        /// </summary>
        private void OnNativeElement_ColumnMovingAnimationCompleted(object sender, EventArgs e)
        {
            _columnMovingAnimationCompleted(this, e);
        }
        private System.EventHandler<System.EventArgs> _columnMovingAnimationCompleted;
        event System.EventHandler<System.EventArgs> IXamDataGridImplementation.ColumnMovingAnimationCompleted
        {
            add
            {
                var oldHandler = _columnMovingAnimationCompleted;
                _columnMovingAnimationCompleted += value;
                if (_columnMovingAnimationCompleted != null && oldHandler == null)
                {
                    this.NativeElement.ColumnMovingAnimationCompleted += OnNativeElement_ColumnMovingAnimationCompleted;
                }
            }
            remove
            {
                var oldHandler = _columnMovingAnimationCompleted;
                _columnMovingAnimationCompleted -= value;
                if (_columnMovingAnimationCompleted == null && oldHandler != null)
                {
                    this.NativeElement.ColumnMovingAnimationCompleted -= OnNativeElement_ColumnMovingAnimationCompleted;
                }
            }
        }

        /// <summary>
        /// The native arguments are wrapped for the element side before subscribers see the
        /// generated columns.
        /// </summary>
        private void OnNativeElement_ColumnsAutoGenerated(object sender, Infragistics.Controls.Grids.GridColumnsAutoGeneratedEventArgs args)
        {
            var e = (GridColumnsAutoGeneratedEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _columnsAutoGenerated(this, e);
        }
        private GridColumnsAutoGeneratedEventHandler _columnsAutoGenerated;
        event GridColumnsAutoGeneratedEventHandler IXamDataGridImplementation.ColumnsAutoGenerated
        {
            add
            {
                var oldHandler = _columnsAutoGenerated;
                _columnsAutoGenerated += value;
                if (_columnsAutoGenerated != null && oldHandler == null)
                {
                    this.NativeElement.ColumnsAutoGenerated += OnNativeElement_ColumnsAutoGenerated;
                }
            }
            remove
            {
                var oldHandler = _columnsAutoGenerated;
                _columnsAutoGenerated -= value;
                if (_columnsAutoGenerated == null && oldHandler != null)
                {
                    this.NativeElement.ColumnsAutoGenerated -= OnNativeElement_ColumnsAutoGenerated;
                }
            }
        }

        /// <summary>
        /// Pass-through for a canceled column showing animation.
        /// </summary>
        private void OnNativeElement_ColumnShowingAnimationCanceled(object sender, EventArgs e)
        {
            _columnShowingAnimationCanceled(this, e);
        }
        private System.EventHandler<System.EventArgs> _columnShowingAnimationCanceled;
        event System.EventHandler<System.EventArgs> IXamDataGridImplementation.ColumnShowingAnimationCanceled
        {
            add
            {
                var oldHandler = _columnShowingAnimationCanceled;
                _columnShowingAnimationCanceled += value;
                if (_columnShowingAnimationCanceled != null && oldHandler == null)
                {
                    this.NativeElement.ColumnShowingAnimationCanceled += OnNativeElement_ColumnShowingAnimationCanceled;
                }
            }
            remove
            {
                var oldHandler = _columnShowingAnimationCanceled;
                _columnShowingAnimationCanceled -= value;
                if (_columnShowingAnimationCanceled == null && oldHandler != null)
                {
                    this.NativeElement.ColumnShowingAnimationCanceled -= OnNativeElement_ColumnShowingAnimationCanceled;
                }
            }
        }

        /// <summary>
        /// Pass-through for a completed column showing animation.
        /// </summary>
        private void OnNativeElement_ColumnShowingAnimationCompleted(object sender, EventArgs e)
        {
            _columnShowingAnimationCompleted(this, e);
        }
        private System.EventHandler<System.EventArgs> _columnShowingAnimationCompleted;
        event System.EventHandler<System.EventArgs> IXamDataGridImplementation.ColumnShowingAnimationCompleted
        {
            add
            {
                var oldHandler = _columnShowingAnimationCompleted;
                _columnShowingAnimationCompleted += value;
                if (_columnShowingAnimationCompleted != null && oldHandler == null)
                {
                    this.NativeElement.ColumnShowingAnimationCompleted += OnNativeElement_ColumnShowingAnimationCompleted;
                }
            }
            remove
            {
                var oldHandler = _columnShowingAnimationCompleted;
                _columnShowingAnimationCompleted -= value;
                if (_columnShowingAnimationCompleted == null && oldHandler != null)
                {
                    this.NativeElement.ColumnShowingAnimationCompleted -= OnNativeElement_ColumnShowingAnimationCompleted;
                }
            }
        }

        /// <summary>
        /// Both filter events take the same argument type and convert it the same way. Changing and
        /// Changed are hooked independently of each other.
        /// </summary>
        private void OnNativeElement_FilterExpressionsChanged(object sender, Infragistics.Controls.Grids.GridFilterExpressionsEventArgs args)
        {
            var e = (GridFilterExpressionsEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _filterExpressionsChanged(this, e);
        }
        private GridFilterExpressionsChanged _filterExpressionsChanged;
        event GridFilterExpressionsChanged IXamDataGridImplementation.FilterExpressionsChanged
        {
            add
            {
                var oldHandler = _filterExpressionsChanged;
                _filterExpressionsChanged += value;
                if (_filterExpressionsChanged != null && oldHandler == null)
                {
                    this.NativeElement.FilterExpressionsChanged += OnNativeElement_FilterExpressionsChanged;
                }
            }
            remove
            {
                var oldHandler = _filterExpressionsChanged;
                _filterExpressionsChanged -= value;
                if (_filterExpressionsChanged == null && oldHandler != null)
                {
                    this.NativeElement.FilterExpressionsChanged -= OnNativeElement_FilterExpressionsChanged;
                }
            }
        }

        /// <summary>
        /// The Changing event is hooked independently of FilterExpressionsChanged, following the
        /// same first-in/last-out rule.
        /// </summary>
        private void OnNativeElement_FilterExpressionsChanging(object sender, Infragistics.Controls.Grids.GridFilterExpressionsEventArgs args)
        {
            var e = (GridFilterExpressionsEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _filterExpressionsChanging(this, e);
        }
        private GridFilterExpressionsChanging _filterExpressionsChanging;
        event GridFilterExpressionsChanging IXamDataGridImplementation.FilterExpressionsChanging
        {
            add
            {
                var oldHandler = _filterExpressionsChanging;
                _filterExpressionsChanging += value;
                if (_filterExpressionsChanging != null && oldHandler == null)
                {
                    this.NativeElement.FilterExpressionsChanging += OnNativeElement_FilterExpressionsChanging;
                }
            }
            remove
            {
                var oldHandler = _filterExpressionsChanging;
                _filterExpressionsChanging -= value;
                if (_filterExpressionsChanging == null && oldHandler != null)
                {
                    this.NativeElement.FilterExpressionsChanging -= OnNativeElement_FilterExpressionsChanging;
                }
            }
        }

        /// <summary>
        /// The group description change arguments are wrapped before subscribers see them.
        /// </summary>
        private void OnNativeElement_GroupDescriptionsChanged(object sender, Infragistics.Controls.Grids.GridGroupDescriptionsChangedEventArgs args)
        {
            var e = (GridGroupDescriptionsChangedEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _groupDescriptionsChanged(this, e);
        }
        private GridGroupDescriptionsChangedEventHandler _groupDescriptionsChanged;
        event GridGroupDescriptionsChangedEventHandler IXamDataGridImplementation.GroupDescriptionsChanged
        {
            add
            {
                var oldHandler = _groupDescriptionsChanged;
                _groupDescriptionsChanged += value;
                if (_groupDescriptionsChanged != null && oldHandler == null)
                {
                    this.NativeElement.GroupDescriptionsChanged += OnNativeElement_GroupDescriptionsChanged;
                }
            }
            remove
            {
                var oldHandler = _groupDescriptionsChanged;
                _groupDescriptionsChanged -= value;
                if (_groupDescriptionsChanged == null && oldHandler != null)
                {
                    this.NativeElement.GroupDescriptionsChanged -= OnNativeElement_GroupDescriptionsChanged;
                }
            }
        }

        /// <summary>
        /// The selection events each convert their native arguments to the matching element-side
        /// wrapper type.
        /// </summary>
        private void OnNativeElement_SelectedCellRangesChanged(object sender, Infragistics.Controls.Grids.GridSelectedCellRangesChangedEventArgs args)
        {
            var e = (GridSelectedCellRangesChangedEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _selectedCellRangesChanged(this, e);
        }
        private GridSelectedCellRangesChangedEventHandler _selectedCellRangesChanged;
        event GridSelectedCellRangesChangedEventHandler IXamDataGridImplementation.SelectedCellRangesChanged
        {
            add
            {
                var oldHandler = _selectedCellRangesChanged;
                _selectedCellRangesChanged += value;
                if (_selectedCellRangesChanged != null && oldHandler == null)
                {
                    this.NativeElement.SelectedCellRangesChanged += OnNativeElement_SelectedCellRangesChanged;
                }
            }
            remove
            {
                var oldHandler = _selectedCellRangesChanged;
                _selectedCellRangesChanged -= value;
                if (_selectedCellRangesChanged == null && oldHandler != null)
                {
                    this.NativeElement.SelectedCellRangesChanged -= OnNativeElement_SelectedCellRangesChanged;
                }
            }
        }

        /// <summary>
        /// Selected cells follow the same convert-and-relay path as cell ranges.
        /// </summary>
        private void OnNativeElement_SelectedCellsChanged(object sender, Infragistics.Controls.Grids.GridSelectedCellsChangedEventArgs args)
        {
            var e = (GridSelectedCellsChangedEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _selectedCellsChanged(this, e);
        }
        private GridSelectedCellsChangedEventHandler _selectedCellsChanged;
        event GridSelectedCellsChangedEventHandler IXamDataGridImplementation.SelectedCellsChanged
        {
            add
            {
                var oldHandler = _selectedCellsChanged;
                _selectedCellsChanged += value;
                if (_selectedCellsChanged != null && oldHandler == null)
                {
                    this.NativeElement.SelectedCellsChanged += OnNativeElement_SelectedCellsChanged;
                }
            }
            remove
            {
                var oldHandler = _selectedCellsChanged;
                _selectedCellsChanged -= value;
                if (_selectedCellsChanged == null && oldHandler != null)
                {
                    this.NativeElement.SelectedCellsChanged -= OnNativeElement_SelectedCellsChanged;
                }
            }
        }

        /// <summary>
        /// Item-based selection change arguments are converted like the others.
        /// </summary>
        private void OnNativeElement_SelectedItemsChanged(object sender, Infragistics.Controls.Grids.GridSelectedItemsChangedEventArgs args)
        {
            var e = (GridSelectedItemsChangedEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _selectedItemsChanged(this, e);
        }
        private GridSelectedItemsChangedEventHandler _selectedItemsChanged;
        event GridSelectedItemsChangedEventHandler IXamDataGridImplementation.SelectedItemsChanged
        {
            add
            {
                var oldHandler = _selectedItemsChanged;
                _selectedItemsChanged += value;
                if (_selectedItemsChanged != null && oldHandler == null)
                {
                    this.NativeElement.SelectedItemsChanged += OnNativeElement_SelectedItemsChanged;
                }
            }
            remove
            {
                var oldHandler = _selectedItemsChanged;
                _selectedItemsChanged -= value;
                if (_selectedItemsChanged == null && oldHandler != null)
                {
                    this.NativeElement.SelectedItemsChanged -= OnNativeElement_SelectedItemsChanged;
                }
            }
        }

        /// <summary>
        /// Key-based selection change arguments are converted like the others.
        /// </summary>
        private void OnNativeElement_SelectedKeysChanged(object sender, Infragistics.Controls.Grids.GridSelectedKeysChangedEventArgs args)
        {
            var e = (GridSelectedKeysChangedEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _selectedKeysChanged(this, e);
        }
        private GridSelectedKeysChangedEventHandler _selectedKeysChanged;
        event GridSelectedKeysChangedEventHandler IXamDataGridImplementation.SelectedKeysChanged
        {
            add
            {
                var oldHandler = _selectedKeysChanged;
                _selectedKeysChanged += value;
                if (_selectedKeysChanged != null && oldHandler == null)
                {
                    this.NativeElement.SelectedKeysChanged += OnNativeElement_SelectedKeysChanged;
                }
            }
            remove
            {
                var oldHandler = _selectedKeysChanged;
                _selectedKeysChanged -= value;
                if (_selectedKeysChanged == null && oldHandler != null)
                {
                    this.NativeElement.SelectedKeysChanged -= OnNativeElement_SelectedKeysChanged;
                }
            }
        }

        /// <summary>
        /// The last relayed event. Sort description changes are converted and raised with this
        /// mediator as sender.
        /// </summary>
        private void OnNativeElement_SortDescriptionsChanged(object sender, Infragistics.Controls.Grids.GridSortDescriptionsChangedEventArgs args)
        {
            var e = (GridSortDescriptionsChangedEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _sortDescriptionsChanged(this, e);
        }
        private GridSortDescriptionsChangedEventHandler _sortDescriptionsChanged;
        event GridSortDescriptionsChangedEventHandler IXamDataGridImplementation.SortDescriptionsChanged
        {
            add
            {
                var oldHandler = _sortDescriptionsChanged;
                _sortDescriptionsChanged += value;
                if (_sortDescriptionsChanged != null && oldHandler == null)
                {
                    this.NativeElement.SortDescriptionsChanged += OnNativeElement_SortDescriptionsChanged;
                }
            }
            remove
            {
                var oldHandler = _sortDescriptionsChanged;
                _sortDescriptionsChanged -= value;
                if (_sortDescriptionsChanged == null && oldHandler != null)
                {
                    this.NativeElement.SortDescriptionsChanged -= OnNativeElement_SortDescriptionsChanged;
                }
            }
        }
        
        /// <summary>
        /// Attach callback for the columns synchronizer. It sets the current element as Parent of
        /// an element-side column and returns that column unchanged; the native column argument is
        /// not used.
        /// </summary>
        private Column AttachColumnParent(Column xf, Infragistics.Controls.Grids.Column native)
        {
            var child = xf as Element;
            if (child != null)
            {
                // Parent comes from the current XamarinFormElement, which during a switch is
                // already the new element, because the property setter assigns its field before
                // calling OnElementChanged.
                child.Parent = XamarinFormElement;
            }
            return xf;
        }
    }
}

// Stand-in for the maker's native Android grid: the grid view and its definitions, holding what the mediators set and raising their changes. Nothing is drawn, sorted or summed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Grids;
using Impl = Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
    /// <summary>A colour brush of the native grid.</summary>
    public class NativeBrush
    {
        public NativeBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }

    /// <summary>Properties that hold their values and raise PropertyChanged when one changes.</summary>
    public abstract class NativeObject : INotifyPropertyChanged
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        protected T Get<T>([CallerMemberName] string name = null)
        {
            return values.TryGetValue(name, out var value) ? (T)value : default(T);
        }

        protected bool Set<T>(T value, [CallerMemberName] string name = null)
        {
            if (values.TryGetValue(name, out var old) && Equals(old, value))
                return false;
            values[name] = value;
            OnPropertyChanged(name);
            return true;
        }

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    /// <summary>A native wrapper over an engine object.</summary>
    public abstract class NativeWrapper<TImpl> : INativeExternalObject where TImpl : IExternalObjectOwner
    {
        protected NativeWrapper(TImpl impl)
        {
            Implementation = impl;
            impl.NativeExternalObject = this;
        }

        public TImpl Implementation { get; }

        object INativeExternalObject.NativeInternalObject => Implementation;
    }

    public class DefinitionBase : NativeObject, INativeExternalObject
    {
        readonly Dictionary<string, object> namedValues = new Dictionary<string, object>();

        public DefinitionBase()
            : this(new Impl.DefinitionBase())
        {
        }

        protected DefinitionBase(Impl.DefinitionBase impl)
        {
            Implementation = impl;
            impl.NativeExternalObject = this;
        }

        public Impl.DefinitionBase Implementation { get; }

        object INativeExternalObject.NativeInternalObject => Implementation;

        /// <summary>
        /// CellStyleKeyRequested, DataBinding and DataBound are only declared here and never
        /// raised, because this stub binds no cells. The real grid raises them per cell as it binds
        /// data.
        /// </summary>
        public event EventHandler<CellStyleRequestedEventArgs> CellStyleKeyRequested;
        public event EventHandler<DataBindingEventArgs> DataBinding;
        public event EventHandler<DataBindingEventArgs> DataBound;

        public NativeBrush ActivationBorder { get => Get<NativeBrush>(); set => Set(value); }
        public int ActivationBorderBottomWidth { get => Get<int>(); set => Set(value); }
        public int ActivationBorderLeftWidth { get => Get<int>(); set => Set(value); }
        public int ActivationBorderRightWidth { get => Get<int>(); set => Set(value); }
        public int ActivationBorderTopWidth { get => Get<int>(); set => Set(value); }
        public NativeBrush Background { get => Get<NativeBrush>(); set => Set(value); }
        public NativeBrush Border { get => Get<NativeBrush>(); set => Set(value); }
        public int BorderBottomWidth { get => Get<int>(); set => Set(value); }
        public int BorderLeftWidth { get => Get<int>(); set => Set(value); }
        public int BorderRightWidth { get => Get<int>(); set => Set(value); }
        public int BorderTopWidth { get => Get<int>(); set => Set(value); }
        public double ContentOpacity { get => Get<double>(); set => Set(value); }
        public string FontFamily { get => Get<string>(); set => Set(value); }
        public double FontSize { get => Get<double>(); set => Set(value); }
        public TypefaceStyle FontStyle { get => Get<TypefaceStyle>(); set => Set(value); }
        public CellContentHorizontalAlignment HorizontalAlignment { get => Get<CellContentHorizontalAlignment>(); set => Set(value); }
        public NativeBrush LastStickyRowBackground { get => Get<NativeBrush>(); set => Set(value); }
        public TextCellLineBreakMode LineBreakMode { get => Get<TextCellLineBreakMode>(); set => Set(value); }
        public NativeBrush PinnedRowBackground { get => Get<NativeBrush>(); set => Set(value); }
        public double PinnedRowOpacity { get => Get<double>(); set => Set(value); }
        public NativeBrush StickyRowBackground { get => Get<NativeBrush>(); set => Set(value); }
        public NativeBrush TextColor { get => Get<NativeBrush>(); set => Set(value); }
        public CellContentVerticalAlignment VerticalAlignment { get => Get<CellContentVerticalAlignment>(); set => Set(value); }

        /// <summary>Named values are kept per definition; the animation type is not used, as nothing is drawn.</summary>
        public object GetNamedValue(string valueName) => namedValues.TryGetValue(valueName, out var value) ? value : null;
        public bool HasNamedValue(string valueName) => namedValues.ContainsKey(valueName);
        public bool HasNamedValues() => namedValues.Count > 0;
        public void RemoveNamedValue(string valueName) => namedValues.Remove(valueName);
        public void SetNamedValue(string valueName, CellPropertyAnimationType animationType, object value) => namedValues[valueName] = value;
    }

    public class Column : DefinitionBase
    {
        readonly Dictionary<string, object> namedHeaderValues = new Dictionary<string, object>();

        public Column()
            : this(new Impl.Column())
        {
        }

        protected Column(Impl.Column impl)
            : base(impl)
        {
        }

        public GridColumnAnimationSettings AnimationSettings { get => Get<GridColumnAnimationSettings>(); set => Set(value); }
        public Infragistics.Core.Controls.Grid.ColumnFilterCondition Filter { get => Get<Infragistics.Core.Controls.Grid.ColumnFilterCondition>(); set => Set(value); }
        public Header Header { get => Get<Header>(); set => Set(value); }
        public string HeaderText { get => Get<string>(); set => Set(value); }
        public bool IsFilteringEnabled { get => Get<bool>(); set => Set(value); }
        public bool IsHidden { get => Get<bool>(); set => Set(value); }
        public bool IsResizingEnabled { get => Get<bool>(); set => Set(value); }
        public double MinWidth { get => Get<double>(); set => Set(value); }
        public string Name { get => Get<string>(); set => Set(value); }
        public int PaddingBottom { get => Get<int>(); set => Set(value); }
        public int PaddingLeft { get => Get<int>(); set => Set(value); }
        public int PaddingRight { get => Get<int>(); set => Set(value); }
        public int PaddingTop { get => Get<int>(); set => Set(value); }
        public PinnedPositions Pinned { get => Get<PinnedPositions>(); set => Set(value); }
        public string PropertyPath { get => Get<string>(); set => Set(value); }
        public NativeBrush SelectedBackground { get => Get<NativeBrush>(); set => Set(value); }
        public bool ShouldRemoveWhenHidden { get => Get<bool>(); set => Set(value); }
        public ColumnWidth Width { get => Get<ColumnWidth>(); set => Set(value); }

        /// <summary>The column's name, or its property path when it has none.</summary>
        public string GetUniqueKey() => string.IsNullOrEmpty(Name) ? PropertyPath : Name;

        public object GetNamedHeaderValue(string valueName) => namedHeaderValues.TryGetValue(valueName, out var value) ? value : null;
        public bool HasNamedHeaderValue(string valueName) => namedHeaderValues.ContainsKey(valueName);
        public bool HasNamedHeaderValues() => namedHeaderValues.Count > 0;
        public void RemoveNamedHeaderValue(string valueName) => namedHeaderValues.Remove(valueName);
        public void SetNamedHeaderValue(string valueName, CellPropertyAnimationType animationType, object value) => namedHeaderValues[valueName] = value;
    }

    public class TextColumn : Column
    {
        public string FormatString { get => Get<string>(); set => Set(value); }
    }

    public class DateTimeColumn : Column
    {
        public DateTimeFormats DateTimeFormat { get => Get<DateTimeFormats>(); set => Set(value); }
        public string FormatString { get => Get<string>(); set => Set(value); }
    }

    public class NumericColumn : Column
    {
        public string FormatString { get => Get<string>(); set => Set(value); }
        public int MaxFractionDigits { get => Get<int>(); set => Set(value); }
        public int MinFractionDigits { get => Get<int>(); set => Set(value); }
        public int MinIntegerDigits { get => Get<int>(); set => Set(value); }
        public string NegativePrefix { get => Get<string>(); set => Set(value); }
        public string NegativeSuffix { get => Get<string>(); set => Set(value); }
        public string PositivePrefix { get => Get<string>(); set => Set(value); }
        public string PositiveSuffix { get => Get<string>(); set => Set(value); }
        public bool ShowGroupingSeparator { get => Get<bool>(); set => Set(value); }
    }

    public class ImageColumn : Column
    {
        public ImageResourceType ImageResourceType { get => Get<ImageResourceType>(); set => Set(value); }
        public ImageStretchOptions ImageStretchOption { get => Get<ImageStretchOptions>(); set => Set(value); }
    }

    public class TemplateColumn : Column
    {
        /// <summary>
        /// CellUpdating is never raised in this stub, here or on TemplateHeader and
        /// TemplateSectionHeader, so a template cell never receives content. The real grid raises
        /// it when a template cell needs its view updated.
        /// </summary>
        public event EventHandler<TemplateCellUpdatingEventArgs> CellUpdating;
    }

    public class Header : DefinitionBase
    {
        public int PaddingBottom { get => Get<int>(); set => Set(value); }
        public int PaddingLeft { get => Get<int>(); set => Set(value); }
        public int PaddingRight { get => Get<int>(); set => Set(value); }
        public int PaddingTop { get => Get<int>(); set => Set(value); }
        public NativeBrush SortIndicatorColor { get => Get<NativeBrush>(); set => Set(value); }
        public SortIndicatorStyle SortIndicatorStyle { get => Get<SortIndicatorStyle>(); set => Set(value); }
    }

    public class TextHeader : Header
    {
    }

    public class TemplateHeader : Header
    {
        public event EventHandler<TemplateHeaderCellUpdatingEventArgs> CellUpdating;
    }

    public class HeaderSeparator : DefinitionBase
    {
    }

    public class RowSeparator : DefinitionBase
    {
    }

    public class PinnedAreaSeparator : DefinitionBase
    {
    }

    public class SectionFooter : DefinitionBase
    {
    }

    public class ColumnMovingSeparator : DefinitionBase
    {
        public int SeparatorWidth { get => Get<int>(); set => Set(value); }
    }

    public class ColumnResizingSeparator : DefinitionBase
    {
        public int SeparatorWidth { get => Get<int>(); set => Set(value); }
    }

    /// <summary>The selected background in use is the one set.</summary>
    public class SectionHeader : DefinitionBase
    {
        public bool IsCollapsable { get => Get<bool>(); set => Set(value); }
        public int PaddingBottom { get => Get<int>(); set => Set(value); }
        public int PaddingLeft { get => Get<int>(); set => Set(value); }
        public int PaddingRight { get => Get<int>(); set => Set(value); }
        public int PaddingTop { get => Get<int>(); set => Set(value); }
        public NativeBrush SelectedBackground { get => Get<NativeBrush>(); set { if (Set(value)) OnPropertyChanged(nameof(ActualSelectedBackground)); } }
        public NativeBrush ActualSelectedBackground => SelectedBackground;
        public GroupSummaryDisplayMode SummaryDisplayMode { get => Get<GroupSummaryDisplayMode>(); set => Set(value); }
    }

    public class TemplateSectionHeader : SectionHeader
    {
        public event EventHandler<TemplateSectionHeaderCellUpdatingEventArgs> CellUpdating;
    }

    /// <summary>The selected background and summary name colour in use are the ones set.</summary>
    public class SummaryRow : DefinitionBase
    {
        public int PaddingBottom { get => Get<int>(); set => Set(value); }
        public int PaddingLeft { get => Get<int>(); set => Set(value); }
        public int PaddingRight { get => Get<int>(); set => Set(value); }
        public int PaddingTop { get => Get<int>(); set => Set(value); }
        public NativeBrush SelectedBackground { get => Get<NativeBrush>(); set { if (Set(value)) OnPropertyChanged(nameof(ActualSelectedBackground)); } }
        public NativeBrush ActualSelectedBackground => SelectedBackground;
        public NativeBrush SummaryNameTextColor { get => Get<NativeBrush>(); set { if (Set(value)) OnPropertyChanged(nameof(ActualSummaryNameTextColor)); } }
        public NativeBrush ActualSummaryNameTextColor => SummaryNameTextColor;
    }

    public class SummaryRowRoot : SummaryRow
    {
    }

    public class SummaryRowSection : SummaryRow
    {
    }

    public class CellKey : NativeWrapper<Impl.CellKey>
    {
        public CellKey(Impl.CellKey impl)
            : base(impl)
        {
        }
    }

    public class CellRange : NativeWrapper<Impl.CellRange>
    {
        public CellRange(Impl.CellRange impl)
            : base(impl)
        {
        }
    }

    public class ColumnSortDescription : NativeWrapper<Impl.ColumnSortDescription>
    {
        public ColumnSortDescription(Impl.ColumnSortDescription impl)
            : base(impl)
        {
        }
    }

    public class ColumnGroupDescription : NativeWrapper<Impl.ColumnGroupDescription>
    {
        public ColumnGroupDescription(Impl.ColumnGroupDescription impl)
            : base(impl)
        {
        }
    }

    public class ColumnSummaryDescription : NativeWrapper<Impl.ColumnSummaryDescription>
    {
        public ColumnSummaryDescription(Impl.ColumnSummaryDescription impl)
            : base(impl)
        {
        }
    }

    public class ColumnWidth : NativeWrapper<Impl.ColumnWidth>
    {
        public ColumnWidth(Impl.ColumnWidth impl)
            : base(impl)
        {
        }
    }

    public class GridAnimationSettings : NativeWrapper<Impl.GridAnimationSettings>
    {
        public GridAnimationSettings(Impl.GridAnimationSettings impl)
            : base(impl)
        {
        }
    }

    public class GridColumnAnimationSettings : NativeWrapper<Impl.GridColumnAnimationSettings>
    {
        public GridColumnAnimationSettings(Impl.GridColumnAnimationSettings impl)
            : base(impl)
        {
        }
    }

    public class GridCellPosition : NativeWrapper<Impl.GridCellPosition>
    {
        public GridCellPosition(Impl.GridCellPosition impl)
            : base(impl)
        {
        }
    }

    public class ResponsiveState : NativeWrapper<Impl.ResponsiveState>
    {
        public ResponsiveState(Impl.ResponsiveState impl)
            : base(impl)
        {
        }
    }

    public class CellStyleRequestedEventArgs : NativeWrapper<Impl.CellStyleRequestedEventArgs>
    {
        public CellStyleRequestedEventArgs(Impl.CellStyleRequestedEventArgs impl)
            : base(impl)
        {
        }
    }

    public class DataBindingEventArgs : NativeWrapper<Impl.DataBindingEventArgs>
    {
        public DataBindingEventArgs(Impl.DataBindingEventArgs impl)
            : base(impl)
        {
        }
    }

    public class GridActiveCellChangedEventArgs : NativeWrapper<Impl.GridActiveCellChangedEventArgs>
    {
        public GridActiveCellChangedEventArgs(Impl.GridActiveCellChangedEventArgs impl)
            : base(impl)
        {
        }
    }

    public class GridCellEventArgs : NativeWrapper<Impl.GridCellEventArgs>
    {
        public GridCellEventArgs(Impl.GridCellEventArgs impl)
            : base(impl)
        {
        }
    }

    public class ColumnHiddenChangedEventArgs : NativeWrapper<Impl.ColumnHiddenChangedEventArgs>
    {
        public ColumnHiddenChangedEventArgs(Impl.ColumnHiddenChangedEventArgs impl)
            : base(impl)
        {
        }
    }

    public class GridColumnsAutoGeneratedEventArgs : NativeWrapper<Impl.GridColumnsAutoGeneratedEventArgs>
    {
        public GridColumnsAutoGeneratedEventArgs(Impl.GridColumnsAutoGeneratedEventArgs impl)
            : base(impl)
        {
        }
    }

    public class GridFilterExpressionsEventArgs : NativeWrapper<Impl.GridFilterExpressionsEventArgs>
    {
        public GridFilterExpressionsEventArgs(Impl.GridFilterExpressionsEventArgs impl)
            : base(impl)
        {
        }
    }

    public class GridGroupDescriptionsChangedEventArgs : NativeWrapper<Impl.GridGroupDescriptionsChangedEventArgs>
    {
        public GridGroupDescriptionsChangedEventArgs(Impl.GridGroupDescriptionsChangedEventArgs impl)
            : base(impl)
        {
        }
    }

    public class GridSelectedCellRangesChangedEventArgs : NativeWrapper<Impl.GridSelectedCellRangesChangedEventArgs>
    {
        public GridSelectedCellRangesChangedEventArgs(Impl.GridSelectedCellRangesChangedEventArgs impl)
            : base(impl)
        {
        }
    }

    public class GridSelectedCellsChangedEventArgs : NativeWrapper<Impl.GridSelectedCellsChangedEventArgs>
    {
        public GridSelectedCellsChangedEventArgs(Impl.GridSelectedCellsChangedEventArgs impl)
            : base(impl)
        {
        }
    }

    public class GridSelectedItemsChangedEventArgs : NativeWrapper<Impl.GridSelectedItemsChangedEventArgs>
    {
        public GridSelectedItemsChangedEventArgs(Impl.GridSelectedItemsChangedEventArgs impl)
            : base(impl)
        {
        }
    }

    public class GridSelectedKeysChangedEventArgs : NativeWrapper<Impl.GridSelectedKeysChangedEventArgs>
    {
        public GridSelectedKeysChangedEventArgs(Impl.GridSelectedKeysChangedEventArgs impl)
            : base(impl)
        {
        }
    }

    public class GridSortDescriptionsChangedEventArgs : NativeWrapper<Impl.GridSortDescriptionsChangedEventArgs>
    {
        public GridSortDescriptionsChangedEventArgs(Impl.GridSortDescriptionsChangedEventArgs impl)
            : base(impl)
        {
        }
    }

    public class TemplateCellUpdatingEventArgs : NativeWrapper<Impl.TemplateCellUpdatingEventArgs>
    {
        public TemplateCellUpdatingEventArgs(Impl.TemplateCellUpdatingEventArgs impl)
            : base(impl)
        {
        }
    }

    public class TemplateHeaderCellUpdatingEventArgs : NativeWrapper<Impl.TemplateHeaderCellUpdatingEventArgs>
    {
        public TemplateHeaderCellUpdatingEventArgs(Impl.TemplateHeaderCellUpdatingEventArgs impl)
            : base(impl)
        {
        }
    }

    public class TemplateSectionHeaderCellUpdatingEventArgs : NativeWrapper<Impl.TemplateSectionHeaderCellUpdatingEventArgs>
    {
        public TemplateSectionHeaderCellUpdatingEventArgs(Impl.TemplateSectionHeaderCellUpdatingEventArgs impl)
            : base(impl)
        {
        }
    }

    public class PrimaryKeyValue : NativeWrapper<Infragistics.Controls.Grid.PrimaryKeyValue>
    {
        public PrimaryKeyValue(Infragistics.Controls.Grid.PrimaryKeyValue impl)
            : base(impl)
        {
        }
    }

    public class GridColumnCollection : ObservableCollection<Column>
    {
    }

    public class ColumnExchangersCollection : ObservableCollection<object>
    {
    }

    public class ColumnGroupDescriptionCollection : ObservableCollection<ColumnGroupDescription>
    {
    }

    public class ColumnPropertySettersCollection : ObservableCollection<object>
    {
    }

    public class ColumnSortDescriptionCollection : ObservableCollection<ColumnSortDescription>
    {
    }

    public class ColumnSummaryDescriptionCollection : ObservableCollection<ColumnSummaryDescription>
    {
    }

    public class GridSelectedCellRangesCollection : ObservableCollection<CellRange>
    {
    }

    public class GridSelectedCellsCollection : ObservableCollection<CellKey>
    {
    }

    public class GridSelectedItemsCollection : ObservableCollection<object>
    {
    }

    public class GridSelectedKeysCollection : ObservableCollection<PrimaryKeyValue>
    {
    }

    public class ResponsivePhasesCollection : ObservableCollection<object>
    {
    }

    public class ResponsiveStatesCollection : ObservableCollection<ResponsiveState>
    {
    }
    /// <summary>
    /// The native grid view. It holds its settings, columns and collections, and keeps its own
    /// list of the items of its ItemsSource (ActualDataSource), in step with the source's changes
    /// or the Notify calls. Nothing is laid out or drawn: every row counts as visible, hit tests
    /// find no cell and there is no visual model to export.
    /// </summary>
    public class DataGridView : ViewGroup, INotifyPropertyChanged, INativeExternalObject
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        List<object> items = new List<object>();
        INotifyCollectionChanged observedSource;

        public DataGridView(Context context)
            : base(context)
        {
            Implementation = new Impl.DataGrid();
            Implementation.NativeExternalObject = this;
            ActualDataSource = items;
            Columns.CollectionChanged += OnColumnsChanged;
            FilterExpressions.CollectionChanged += (s, e) => FilterExpressionsChanged?.Invoke(this, new GridFilterExpressionsEventArgs(new Impl.GridFilterExpressionsEventArgs { FilterExpressions = FilterExpressions }));
            SortDescriptions.CollectionChanged += (s, e) => SortDescriptionsChanged?.Invoke(this, new GridSortDescriptionsChangedEventArgs(new Impl.GridSortDescriptionsChangedEventArgs { SortDescriptions = Engine<Impl.ColumnSortDescriptionCollection>(SortDescriptions) }));
            GroupDescriptions.CollectionChanged += (s, e) => GroupDescriptionsChanged?.Invoke(this, new GridGroupDescriptionsChangedEventArgs(new Impl.GridGroupDescriptionsChangedEventArgs { GroupDescriptions = Engine<Impl.ColumnGroupDescriptionCollection>(GroupDescriptions) }));
            SelectedItems.CollectionChanged += (s, e) => SelectedItemsChanged?.Invoke(this, new GridSelectedItemsChangedEventArgs(new Impl.GridSelectedItemsChangedEventArgs { AddedItems = (e.NewItems ?? new object[0]).Cast<object>().ToList(), RemovedItems = (e.OldItems ?? new object[0]).Cast<object>().ToList() }));
            SelectedKeys.CollectionChanged += (s, e) => SelectedKeysChanged?.Invoke(this, new GridSelectedKeysChangedEventArgs(new Impl.GridSelectedKeysChangedEventArgs { AddedKeys = Engine<Infragistics.Controls.Grid.GridSelectedKeysCollection>(e.NewItems), RemovedKeys = Engine<Infragistics.Controls.Grid.GridSelectedKeysCollection>(e.OldItems) }));
            SelectedCells.CollectionChanged += (s, e) => SelectedCellsChanged?.Invoke(this, new GridSelectedCellsChangedEventArgs(new Impl.GridSelectedCellsChangedEventArgs { AddedCells = Engine<Impl.GridSelectedCellsCollection>(e.NewItems), RemovedCells = Engine<Impl.GridSelectedCellsCollection>(e.OldItems) }));
            SelectedCellRanges.CollectionChanged += (s, e) => SelectedCellRangesChanged?.Invoke(this, new GridSelectedCellRangesChangedEventArgs(new Impl.GridSelectedCellRangesChangedEventArgs { AddedRanges = Engine<Impl.GridSelectedCellRangesCollection>(e.NewItems), RemovedRanges = Engine<Impl.GridSelectedCellRangesCollection>(e.OldItems), UpdatedRanges = new Impl.GridSelectedCellRangesCollection() }));
        }

        public Impl.DataGrid Implementation { get; }

        object INativeExternalObject.NativeInternalObject => Implementation;

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<GridActiveCellChangedEventArgs> ActiveCellChanged;
        /// <summary>
        /// CellClicked, ColumnsAutoGenerated and the animation Canceled and Completed events are
        /// never raised in this stub, since nothing is shown, tapped or animated. Only the events
        /// wired in the constructor, plus ActiveCellChanged, fire.
        /// </summary>
        public event EventHandler<GridCellEventArgs> CellClicked;
        public event EventHandler<EventArgs> ColumnExchangingAnimationCanceled;
        public event EventHandler<EventArgs> ColumnExchangingAnimationCompleted;
        public event EventHandler<ColumnHiddenChangedEventArgs> ColumnHiddenChanged;
        public event EventHandler<EventArgs> ColumnHidingAnimationCanceled;
        public event EventHandler<EventArgs> ColumnHidingAnimationCompleted;
        public event EventHandler<EventArgs> ColumnMovingAnimationCanceled;
        public event EventHandler<EventArgs> ColumnMovingAnimationCompleted;
        public event EventHandler<GridColumnsAutoGeneratedEventArgs> ColumnsAutoGenerated;
        public event EventHandler<EventArgs> ColumnShowingAnimationCanceled;
        public event EventHandler<EventArgs> ColumnShowingAnimationCompleted;
        public event EventHandler<GridFilterExpressionsEventArgs> FilterExpressionsChanged;
        /// <summary>
        /// FilterExpressionsChanging is never raised in this stub; only FilterExpressionsChanged
        /// fires, once the collection has already changed.
        /// </summary>
        public event EventHandler<GridFilterExpressionsEventArgs> FilterExpressionsChanging;
        public event EventHandler<GridGroupDescriptionsChangedEventArgs> GroupDescriptionsChanged;
        public event EventHandler<GridSelectedCellRangesChangedEventArgs> SelectedCellRangesChanged;
        public event EventHandler<GridSelectedCellsChangedEventArgs> SelectedCellsChanged;
        public event EventHandler<GridSelectedItemsChangedEventArgs> SelectedItemsChanged;
        public event EventHandler<GridSelectedKeysChangedEventArgs> SelectedKeysChanged;
        public event EventHandler<GridSortDescriptionsChangedEventArgs> SortDescriptionsChanged;

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public FilterExpressionCollection FilterExpressions { get; } = new FilterExpressionCollection();
        public ColumnGroupDescriptionCollection GroupDescriptions { get; } = new ColumnGroupDescriptionCollection();
        public GridSelectedItemsCollection PinnedItems { get; } = new GridSelectedItemsCollection();
        public GridSelectedKeysCollection PinnedKeys { get; } = new GridSelectedKeysCollection();
        public ResponsiveStatesCollection ResponsiveStates { get; } = new ResponsiveStatesCollection();
        public GridSelectedCellRangesCollection SelectedCellRanges { get; } = new GridSelectedCellRangesCollection();
        public GridSelectedCellsCollection SelectedCells { get; } = new GridSelectedCellsCollection();
        public GridSelectedItemsCollection SelectedItems { get; } = new GridSelectedItemsCollection();
        public GridSelectedKeysCollection SelectedKeys { get; } = new GridSelectedKeysCollection();
        public ColumnSortDescriptionCollection SortDescriptions { get; } = new ColumnSortDescriptionCollection();
        public ColumnSummaryDescriptionCollection SummaryDescriptions { get; } = new ColumnSummaryDescriptionCollection();

        /// <summary>The grid's own copy of the items it shows.</summary>
        public IList<object> ActualDataSource { get => Get<IList<object>>(); private set => Set(value); }
        public string[] ActualPrimaryKey { get => Get<string[]>(); private set => Set(value); }
        public Rect ActualVisibleRegion { get => Get<Rect>(); set => Set(value); }
        public ResponsiveState ActiveResponsiveState { get => Get<ResponsiveState>(); private set => Set(value); }

        public object ItemsSource
        {
            get => Get<object>();
            set
            {
                if (Set(value))
                    LoadItems();
            }
        }

        public string[] PrimaryKey
        {
            get => Get<string[]>();
            set
            {
                if (Set(value))
                    ActualPrimaryKey = value;
            }
        }

        public GridActivationMode ActivationMode { get => Get<GridActivationMode>(); set => Set(value); }
        public GridCellPosition ActiveCell { get => Get<GridCellPosition>(); set => Set(value); }
        public GridAnimationSettings AnimationSettings { get => Get<GridAnimationSettings>(); set => Set(value); }
        public bool AutoGenerateColumns { get => Get<bool>(); set => Set(value); }
        public NativeBrush CellBackground { get => Get<NativeBrush>(); set => Set(value); }
        public CellDataLoadedAnimationMode CellDataLoadedAnimationMode { get => Get<CellDataLoadedAnimationMode>(); set => Set(value); }
        public Android.Graphics.TypefaceStyle CellFontStyle { get => Get<Android.Graphics.TypefaceStyle>(); set => Set(value); }
        public string CellFontFamily { get => Get<string>(); set => Set(value); }
        public double CellFontSize { get => Get<double>(); set => Set(value); }
        public NativeBrush CellSelectedBackground { get => Get<NativeBrush>(); set => Set(value); }
        public CellSelectionAnimationMode CellSelectionAnimationMode { get => Get<CellSelectionAnimationMode>(); set => Set(value); }
        public NativeBrush CellTextColor { get => Get<NativeBrush>(); set => Set(value); }
        public ColumnAddingAnimationMode ColumnAddingAnimationMode { get => Get<ColumnAddingAnimationMode>(); set => Set(value); }
        public GridColumnAnimationSettings ColumnAnimationSettings { get => Get<GridColumnAnimationSettings>(); set => Set(value); }
        public ColumnExchangingAnimationMode ColumnExchangingAnimationMode { get => Get<ColumnExchangingAnimationMode>(); set => Set(value); }
        public ColumnHidingAnimationMode ColumnHidingAnimationMode { get => Get<ColumnHidingAnimationMode>(); set => Set(value); }
        public ColumnMovingAnimationMode ColumnMovingAnimationMode { get => Get<ColumnMovingAnimationMode>(); set => Set(value); }
        public ColumnPropertyUpdatingAnimationMode ColumnPropertyUpdatingAnimationMode { get => Get<ColumnPropertyUpdatingAnimationMode>(); set => Set(value); }
        public ColumnShowingAnimationMode ColumnShowingAnimationMode { get => Get<ColumnShowingAnimationMode>(); set => Set(value); }
        public string[] DataSourceDesiredProperties { get => Get<string[]>(); set => Set(value); }
        public double DefaultColumnMinWidth { get => Get<double>(); set => Set(value); }
        public ColumnWidth DefaultColumnWidth { get => Get<ColumnWidth>(); set => Set(value); }
        public GroupHeaderDisplayMode GroupHeaderDisplayMode { get => Get<GroupHeaderDisplayMode>(); set => Set(value); }
        public GroupSummaryDisplayMode GroupSummaryDisplayMode { get => Get<GroupSummaryDisplayMode>(); set => Set(value); }
        public NativeBrush HeaderBackground { get => Get<NativeBrush>(); set => Set(value); }
        public HeaderClickAction HeaderClickAction { get => Get<HeaderClickAction>(); set => Set(value); }
        public Android.Graphics.TypefaceStyle HeaderFontStyle { get => Get<Android.Graphics.TypefaceStyle>(); set => Set(value); }
        public string HeaderFontFamily { get => Get<string>(); set => Set(value); }
        public double HeaderFontSize { get => Get<double>(); set => Set(value); }
        public int HeaderHeight { get => Get<int>(); set => Set(value); }
        public HeaderSeparator HeaderSeparator { get => Get<HeaderSeparator>(); set => Set(value); }
        public NativeBrush HeaderSeparatorBackground { get => Get<NativeBrush>(); set => Set(value); }
        public int HeaderSeparatorWidth { get => Get<int>(); set => Set(value); }
        public NativeBrush HeaderSortIndicatorColor { get => Get<NativeBrush>(); set => Set(value); }
        public SortIndicatorStyle HeaderSortIndicatorStyle { get => Get<SortIndicatorStyle>(); set => Set(value); }
        public NativeBrush HeaderTextColor { get => Get<NativeBrush>(); set => Set(value); }
        public Android.Graphics.Rect Inset { get => Get<Android.Graphics.Rect>(); set => Set(value); }
        public bool IsFilterUIEnabled { get => Get<bool>(); set => Set(value); }
        public bool IsGroupExpandedDefault { get => Get<bool>(); set => Set(value); }
        public bool IsGroupRowSticky { get => Get<bool>(); set => Set(value); }
        public bool IsHeaderSeparatorVisible { get => Get<bool>(); set => Set(value); }
        public bool IsPlaceholderRenderingEnabled { get => Get<bool>(); set => Set(value); }
        public NativeBrush LastStickyRowBackground { get => Get<NativeBrush>(); set => Set(value); }
        public int PinnedAreaSeparatorWidth { get => Get<int>(); set => Set(value); }
        public NativeBrush PinnedRowBackground { get => Get<NativeBrush>(); set => Set(value); }
        public double PinnedRowOpacity { get => Get<double>(); set => Set(value); }
        public bool ReactsToFilterChanges { get => Get<bool>(); set => Set(value); }
        public bool ReactsToGroupChanges { get => Get<bool>(); set => Set(value); }
        public bool ReactsToSortChanges { get => Get<bool>(); set => Set(value); }
        public int RowHeight { get => Get<int>(); set => Set(value); }
        public RowSelectionAnimationMode RowSelectionAnimationMode { get => Get<RowSelectionAnimationMode>(); set => Set(value); }
        public RowSeparator RowSeparator { get => Get<RowSeparator>(); set => Set(value); }
        public NativeBrush RowSeparatorBackground { get => Get<NativeBrush>(); set => Set(value); }
        public int RowSeparatorHeight { get => Get<int>(); set => Set(value); }
        public NativeBrush RowSeparatorLastStickyRowBackground { get => Get<NativeBrush>(); set => Set(value); }
        public NativeBrush RowSeparatorPinnedRowBackground { get => Get<NativeBrush>(); set => Set(value); }
        public NativeBrush RowSeparatorStickyRowBackground { get => Get<NativeBrush>(); set => Set(value); }
        public SectionHeader SectionHeader { get => Get<SectionHeader>(); set => Set(value); }
        public NativeBrush SectionHeaderBackground { get => Get<NativeBrush>(); set => Set(value); }
        public Android.Graphics.TypefaceStyle SectionHeaderFontStyle { get => Get<Android.Graphics.TypefaceStyle>(); set => Set(value); }
        public string SectionHeaderFontFamily { get => Get<string>(); set => Set(value); }
        public double SectionHeaderFontSize { get => Get<double>(); set => Set(value); }
        public NativeBrush SectionHeaderSelectedBackground { get => Get<NativeBrush>(); set => Set(value); }
        public NativeBrush SectionHeaderTextColor { get => Get<NativeBrush>(); set => Set(value); }
        public GridSelectionMode SelectionMode { get => Get<GridSelectionMode>(); set => Set(value); }
        public NativeBrush StickyRowBackground { get => Get<NativeBrush>(); set => Set(value); }
        public Android.Graphics.TypefaceStyle SummaryFontStyle { get => Get<Android.Graphics.TypefaceStyle>(); set => Set(value); }
        public string SummaryFontFamily { get => Get<string>(); set => Set(value); }
        public double SummaryFontSize { get => Get<double>(); set => Set(value); }
        public NativeBrush SummaryRootBackground { get => Get<NativeBrush>(); set => Set(value); }
        public NativeBrush SummaryRootNameTextColor { get => Get<NativeBrush>(); set => Set(value); }
        public NativeBrush SummaryRootSelectedBackground { get => Get<NativeBrush>(); set => Set(value); }
        public NativeBrush SummaryRootTextColor { get => Get<NativeBrush>(); set => Set(value); }
        public SummaryRowRoot SummaryRowRoot { get => Get<SummaryRowRoot>(); set => Set(value); }
        public SummaryRowSection SummaryRowSection { get => Get<SummaryRowSection>(); set => Set(value); }
        public SummaryScope SummaryScope { get => Get<SummaryScope>(); set => Set(value); }
        public NativeBrush SummarySectionBackground { get => Get<NativeBrush>(); set => Set(value); }
        public Android.Graphics.TypefaceStyle SummarySectionFontStyle { get => Get<Android.Graphics.TypefaceStyle>(); set => Set(value); }
        public string SummarySectionFontFamily { get => Get<string>(); set => Set(value); }
        public double SummarySectionFontSize { get => Get<double>(); set => Set(value); }
        public NativeBrush SummarySectionNameTextColor { get => Get<NativeBrush>(); set => Set(value); }
        public NativeBrush SummarySectionSelectedBackground { get => Get<NativeBrush>(); set => Set(value); }
        public NativeBrush SummarySectionTextColor { get => Get<NativeBrush>(); set => Set(value); }

        T Get<T>([CallerMemberName] string name = null)
        {
            return values.TryGetValue(name, out var value) ? (T)value : default(T);
        }

        bool Set<T>(T value, [CallerMemberName] string name = null)
        {
            if (values.TryGetValue(name, out var old) && Equals(old, value))
                return false;
            values[name] = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            if (name == nameof(ActiveCell))
                ActiveCellChanged?.Invoke(this, new GridActiveCellChangedEventArgs(new Impl.GridActiveCellChangedEventArgs { OldActiveCell = (old as GridCellPosition)?.Implementation, NewActiveCell = (value as GridCellPosition)?.Implementation }));
            return true;
        }

        /// <summary>Copies the source's items and follows its changes when it raises them.</summary>
        void LoadItems()
        {
            if (observedSource != null)
                observedSource.CollectionChanged -= OnSourceChanged;
            observedSource = ItemsSource as INotifyCollectionChanged;
            if (observedSource != null)
                observedSource.CollectionChanged += OnSourceChanged;
            items = (ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
            ActualDataSource = items;
        }

        void OnSourceChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    for (var i = 0; i < e.NewItems.Count; i++)
                        NotifyInsertItem(e.NewStartingIndex + i, e.NewItems[i]);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var old in e.OldItems)
                        NotifyRemoveItem(e.OldStartingIndex, old);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    for (var i = 0; i < e.NewItems.Count; i++)
                        NotifySetItem(e.NewStartingIndex + i, e.OldItems[i], e.NewItems[i]);
                    break;
                default:
                    NotifyClearItems();
                    break;
            }
        }

        void OnColumnsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (Column column in e.OldItems ?? new Column[0])
                column.PropertyChanged -= OnColumnPropertyChanged;
            foreach (Column column in e.NewItems ?? new Column[0])
                column.PropertyChanged += OnColumnPropertyChanged;
        }

        void OnColumnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var column = (Column)sender;
            if (e.PropertyName == nameof(Column.IsHidden))
                ColumnHiddenChanged?.Invoke(this, new ColumnHiddenChangedEventArgs(new Impl.ColumnHiddenChangedEventArgs { Column = (Impl.Column)column.Implementation, IsHidden = column.IsHidden }));
        }

        /// <summary>The engine objects behind native ones, in an engine list.</summary>
        static TList Engine<TList>(IEnumerable natives) where TList : IList, new()
        {
            var list = new TList();
            foreach (INativeExternalObject native in natives ?? new object[0])
                list.Add(native.NativeInternalObject);
            return list;
        }

        static object ValueOf(object item, string propertyPath)
        {
            if (string.IsNullOrEmpty(propertyPath))
                return item;
            foreach (var name in propertyPath.Split('.'))
                item = item?.GetType().GetProperty(name)?.GetValue(item);
            return item;
        }

        public bool CanMoveColumnLeft(int columnIndex) => columnIndex > 0 && columnIndex < Columns.Count;

        public bool CanMoveColumnRight(int columnIndex) => columnIndex >= 0 && columnIndex < Columns.Count - 1;

        public int DataIndexOfItem(object item) => items.IndexOf(item);

        public int DataIndexOfPrimaryKey(object[] key)
        {
            var fields = ActualPrimaryKey;
            if (fields == null || key == null || fields.Length != key.Length)
                return -1;
            return items.FindIndex(item => fields.Select(f => ValueOf(item, f)).SequenceEqual(key));
        }

        public void ExchangeColumn(Column newColumn, Column oldColumn)
        {
            var index = Columns.IndexOf(oldColumn);
            if (index >= 0)
                Columns[index] = newColumn;
        }

        public string ExportSerializedVisualModel() => null;

        public Infragistics.Controls.Grid.ExportData.VisualModelExport ExportVisualModel() => null;

        /// <summary>Changes apply at once, so nothing waits to be flushed.</summary>
        public void Flush()
        {
        }

        /// <summary>The columns in the order they are shown: the visible ones.</summary>
        public Column GetColumnAtRenderedIndex(int index) => Columns.Where(c => !c.IsHidden).ElementAtOrDefault(index);

        public int GetFirstVisibleIndex() => items.Count > 0 ? 0 : -1;

        public int GetLastVisibleIndex() => items.Count - 1;

        /// <summary>No cell is hit: nothing is laid out.</summary>
        public object GetHitCell(double x, double y) => null;

        /// <summary>
        /// No summaries are computed in this stub, so both the root and section results come back
        /// empty whatever SummaryDescriptions holds. The real grid returns the results it has
        /// computed.
        /// </summary>
        public ISummaryResult[] GetRootSummaryResults() => new ISummaryResult[0];

        public ISummaryResult[][] GetSectionSummaryResults(int sectionIndex) => new ISummaryResult[0][];

        public void HideThenRemoveColumn(Column column)
        {
            column.IsHidden = true;
            Columns.Remove(column);
        }

        /// <summary>
        /// Refresh and InvalidateVisibleRows do nothing in this stub, since there are no rendered
        /// rows to redo. Changes to ItemsSource reach ActualDataSource through the Notify calls
        /// instead.
        /// </summary>
        public void InvalidateVisibleRows()
        {
        }

        public void MoveColumn(int oldIndex, int newIndex) => Columns.Move(oldIndex, newIndex);

        public void MoveColumnLeft(int columnIndex)
        {
            if (CanMoveColumnLeft(columnIndex))
                MoveColumn(columnIndex, columnIndex - 1);
        }

        public void MoveColumnRight(int columnIndex)
        {
            if (CanMoveColumnRight(columnIndex))
                MoveColumn(columnIndex, columnIndex + 1);
        }

        /// <summary>The source was reset: the items are read again.</summary>
        public void NotifyClearItems()
        {
            items.Clear();
            items.AddRange((ItemsSource as IEnumerable)?.Cast<object>() ?? new object[0]);
        }

        public void NotifyInsertItem(int index, object newItem) => items.Insert(index, newItem);

        public void NotifyRemoveItem(int index, object oldItem) => items.RemoveAt(index);

        public void NotifySetItem(int index, object oldItem, object newItem) => items[index] = newItem;

        public void PinColumn(Column column, PinnedPositions position) => column.Pinned = position;

        public void Refresh()
        {
        }

        public object ResolveCellValue(CellKey cellKey)
        {
            var key = cellKey.Implementation;
            var row = key.RowItem ?? (key.PrimaryKey != null ? items.ElementAtOrDefault(DataIndexOfPrimaryKey(key.PrimaryKey.Value)) : null);
            var column = Columns.FirstOrDefault(c => c.GetUniqueKey() == key.ColumnUniqueKey);
            return row == null || column == null ? null : ValueOf(row, column.PropertyPath);
        }

        public object ResolveCellValueFromPosition(int row, int column) => ValueOf(items[row], Columns[column].PropertyPath);

        /// <summary>
        /// None of the scroll calls moves anything in this stub. ScrollToItem and
        /// ScrollToPrimaryKey only report whether the row is in the grid's item list, and the
        /// index-based ones ignore their argument. The real grid scrolls its view.
        /// </summary>
        public void ScrollToColumnByIndex(double columnNumber)
        {
        }

        public bool ScrollToItem(object item) => DataIndexOfItem(item) >= 0;

        public void ScrollToLastRowByIndex(double rowNumber)
        {
        }

        public bool ScrollToPrimaryKey(object[] key) => DataIndexOfPrimaryKey(key) >= 0;

        public void ScrollToRowByIndex(double rowNumber)
        {
        }

        public void SetActiveResponsiveState(string name) => ActiveResponsiveState = ResponsiveStates.FirstOrDefault(s => s.Implementation.Name == name);
    }

    /// <summary>The container a template cell's view is put in.</summary>
    public class TemplateCellContainer : ViewGroup
    {
        public TemplateCellContainer(Context context)
            : base(context)
        {
        }

        public object XFSpecificContent { get; set; }
    }

    public class SimpleViewGroup : ViewGroup
    {
        public SimpleViewGroup(Context context)
            : base(context)
        {
        }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }
        }
    }

    /// <summary>Which native wrapper stands for each engine value.</summary>
    public static class NativeExternalObjects
    {
        public static void Register(IDictionary<Type, Func<object, object>> table)
        {
            foreach (var entry in new Dictionary<Type, Func<object, object>>
            {
            { typeof(Impl.CellKey), o => new CellKey((Impl.CellKey)o) },
            { typeof(Impl.CellRange), o => new CellRange((Impl.CellRange)o) },
            { typeof(Impl.ColumnSortDescription), o => new ColumnSortDescription((Impl.ColumnSortDescription)o) },
            { typeof(Impl.ColumnGroupDescription), o => new ColumnGroupDescription((Impl.ColumnGroupDescription)o) },
            { typeof(Impl.ColumnSummaryDescription), o => new ColumnSummaryDescription((Impl.ColumnSummaryDescription)o) },
            { typeof(Impl.ColumnWidth), o => new ColumnWidth((Impl.ColumnWidth)o) },
            { typeof(Impl.GridAnimationSettings), o => new GridAnimationSettings((Impl.GridAnimationSettings)o) },
            { typeof(Impl.GridColumnAnimationSettings), o => new GridColumnAnimationSettings((Impl.GridColumnAnimationSettings)o) },
            { typeof(Impl.GridCellPosition), o => new GridCellPosition((Impl.GridCellPosition)o) },
            { typeof(Impl.ResponsiveState), o => new ResponsiveState((Impl.ResponsiveState)o) },
            { typeof(Impl.CellStyleRequestedEventArgs), o => new CellStyleRequestedEventArgs((Impl.CellStyleRequestedEventArgs)o) },
            { typeof(Impl.DataBindingEventArgs), o => new DataBindingEventArgs((Impl.DataBindingEventArgs)o) },
            { typeof(Impl.GridActiveCellChangedEventArgs), o => new GridActiveCellChangedEventArgs((Impl.GridActiveCellChangedEventArgs)o) },
            { typeof(Impl.GridCellEventArgs), o => new GridCellEventArgs((Impl.GridCellEventArgs)o) },
            { typeof(Impl.ColumnHiddenChangedEventArgs), o => new ColumnHiddenChangedEventArgs((Impl.ColumnHiddenChangedEventArgs)o) },
            { typeof(Impl.GridColumnsAutoGeneratedEventArgs), o => new GridColumnsAutoGeneratedEventArgs((Impl.GridColumnsAutoGeneratedEventArgs)o) },
            { typeof(Impl.GridFilterExpressionsEventArgs), o => new GridFilterExpressionsEventArgs((Impl.GridFilterExpressionsEventArgs)o) },
            { typeof(Impl.GridGroupDescriptionsChangedEventArgs), o => new GridGroupDescriptionsChangedEventArgs((Impl.GridGroupDescriptionsChangedEventArgs)o) },
            { typeof(Impl.GridSelectedCellRangesChangedEventArgs), o => new GridSelectedCellRangesChangedEventArgs((Impl.GridSelectedCellRangesChangedEventArgs)o) },
            { typeof(Impl.GridSelectedCellsChangedEventArgs), o => new GridSelectedCellsChangedEventArgs((Impl.GridSelectedCellsChangedEventArgs)o) },
            { typeof(Impl.GridSelectedItemsChangedEventArgs), o => new GridSelectedItemsChangedEventArgs((Impl.GridSelectedItemsChangedEventArgs)o) },
            { typeof(Impl.GridSelectedKeysChangedEventArgs), o => new GridSelectedKeysChangedEventArgs((Impl.GridSelectedKeysChangedEventArgs)o) },
            { typeof(Impl.GridSortDescriptionsChangedEventArgs), o => new GridSortDescriptionsChangedEventArgs((Impl.GridSortDescriptionsChangedEventArgs)o) },
            { typeof(Impl.TemplateCellUpdatingEventArgs), o => new TemplateCellUpdatingEventArgs((Impl.TemplateCellUpdatingEventArgs)o) },
            { typeof(Impl.TemplateHeaderCellUpdatingEventArgs), o => new TemplateHeaderCellUpdatingEventArgs((Impl.TemplateHeaderCellUpdatingEventArgs)o) },
            { typeof(Impl.TemplateSectionHeaderCellUpdatingEventArgs), o => new TemplateSectionHeaderCellUpdatingEventArgs((Impl.TemplateSectionHeaderCellUpdatingEventArgs)o) },
            { typeof(Infragistics.Controls.Grid.PrimaryKeyValue), o => new PrimaryKeyValue((Infragistics.Controls.Grid.PrimaryKeyValue)o) },            })
                table.Add(entry.Key, entry.Value);
        }
    }
}

// Stand-in for the maker's grid engine: the models behind the grid's Xamarin.Forms wrappers. They hold values; nothing is laid out, sorted or summed.
using System;
using System.Collections.Generic;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;
using PropertyChangedEventHandler = System.ComponentModel.PropertyChangedEventHandler;
using INotifyPropertyChanged = System.ComponentModel.INotifyPropertyChanged;
using System.Linq;
using System.Runtime.CompilerServices;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Grids;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>The grid itself; its native grid view is its NativeExternalObject.</summary>
    public class DataGrid : ExternalObjectOwner
    {
    }

    public class DefinitionBase : ExternalObjectOwner
    {
    }

    public class Column : DefinitionBase
    {
        static long lastId;

        /// <summary>Each column gets its own number.</summary>
        public long Id { get; } = System.Threading.Interlocked.Increment(ref lastId);
    }

    public class CellKey : ExternalObjectOwner
    {
        public string ColumnUniqueKey { get; set; }
        public Infragistics.Controls.Grid.PrimaryKeyValue PrimaryKey { get; set; }
        public object RowItem { get; set; }
        public Column ResolvedColumn { get; set; }
    }

    public class CellRange : ExternalObjectOwner
    {
        public int StartColumn { get; set; }
        public int EndColumn { get; set; }
        public int StartRow { get; set; }
        public int EndRow { get; set; }
    }

    public class GridCellPosition : ExternalObjectOwner
    {
        public string ColumnUniqueKey { get; set; }
        public int RowIndex { get; set; }
    }

    public class ColumnWidth : ExternalObjectOwner
    {
        /// <summary>The shared width of a column given none: one star.</summary>
        public static readonly ColumnWidth Default = new ColumnWidth { IsStarSized = true, Value = 1 };

        public bool IsStarSized { get; set; }
        public double MinimumWidth { get; set; } = double.NaN;
        public double Value { get; set; } = double.NaN;

        /// <summary>"150" is a fixed width, "2*" two shares of the free width; a bad value gives a star.</summary>
        public static ColumnWidth Parse(string value)
        {
            var text = (value ?? "").Trim();
            var star = text.EndsWith("*");
            double number;
            if (!double.TryParse(star ? text.TrimEnd('*') : text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number))
                number = 1;
            return new ColumnWidth { IsStarSized = star || string.IsNullOrEmpty(text), Value = number };
        }
    }

    public class ColumnSortDescription : ExternalObjectOwner
    {
        public ColumnSortDescription()
        {
        }

        public ColumnSortDescription(string propertyPath)
        {
            PropertyPath = propertyPath;
        }

        public ColumnSortDescription(string propertyPath, ListSortDirection direction)
        {
            PropertyPath = propertyPath;
            SortDirection = direction;
        }

        public string PropertyPath { get; set; }
        public ListSortDirection SortDirection { get; set; }

        /// <summary>Two descriptions are equal when they sort the same property the same way.</summary>
        public override bool Equals(object obj) => obj is ColumnSortDescription other && other.GetType() == GetType() && other.PropertyPath == PropertyPath && other.SortDirection == SortDirection;

        public override int GetHashCode() => (PropertyPath ?? "").GetHashCode() ^ SortDirection.GetHashCode();
    }

    public class ColumnGroupDescription : ColumnSortDescription
    {
        public ColumnGroupDescription()
        {
        }

        public ColumnGroupDescription(string propertyPath)
            : base(propertyPath)
        {
        }

        public ColumnGroupDescription(string propertyPath, ListSortDirection direction)
            : base(propertyPath, direction)
        {
        }

        /// <summary>
        /// In this stub FormatText is only declared and never raised, because no rows are grouped.
        /// The real engine raises it so that handlers can set the text of a group row.
        /// </summary>
        public event FormatGroupTextEventHandler FormatText;

        public string DisplayName { get; set; }
        public string ValueFormat { get; set; }
    }

    public class ColumnSummaryDescription : ExternalObjectOwner
    {
        public ColumnSummaryDescription()
        {
        }

        public ColumnSummaryDescription(string propertyPath)
        {
            PropertyPath = propertyPath;
        }

        public ColumnSummaryDescription(string propertyPath, SummaryOperand operand)
        {
            PropertyPath = propertyPath;
            Operand = operand;
        }

        /// <summary>
        /// Neither FormatText nor ProvideCalculator is ever raised in this stub, because nothing is
        /// summed, so a Custom operand gets no calculator. The real engine raises both while it
        /// computes and formats summaries.
        /// </summary>
        public event FormatSummaryTextEventHandler FormatText;
        public event ProvideCalculatorEventHandler ProvideCalculator;

        public string CalculatorDisplayName { get; set; }
        public string DisplayName { get; set; }
        public SummaryOperand Operand { get; set; }
        public string PropertyPath { get; set; }
        public string ValueFormat { get; set; }

        /// <summary>Two descriptions are equal when they sum up the same property the same way.</summary>
        public override bool Equals(object obj) => obj is ColumnSummaryDescription other && other.PropertyPath == PropertyPath && other.Operand == Operand;

        public override int GetHashCode() => (PropertyPath ?? "").GetHashCode() ^ Operand.GetHashCode();
    }

    public class ColumnExchanger : ExternalObjectOwner
    {
        public ColumnExchanger()
        {
        }

        public ColumnExchanger(Column column, int targetIndex)
        {
            Column = column;
            TargetIndex = targetIndex;
        }

        public Column Column { get; set; }
        public int TargetIndex { get; set; }
    }

    public class ColumnPropertySetter : ExternalObjectOwner
    {
        public ColumnPropertySetter()
        {
        }

        public ColumnPropertySetter(string columnName, string propertyName, object value)
        {
            ColumnName = columnName;
            PropertyName = propertyName;
            Value = value;
        }

        public string ColumnName { get; set; }
        public string PropertyName { get; set; }
        public object Value { get; set; }
    }

    public class ResponsiveState : ExternalObjectOwner
    {
        public string Name { get; set; }
        public double MinimumWidth { get; set; }
        public double MaximumWidth { get; set; }
        public ResponsivePhasesCollection Phases { get; } = new ResponsivePhasesCollection();
    }

    public class ResponsivePhase : ExternalObjectOwner
    {
        public ColumnPropertySettersCollection PropertySetters { get; } = new ColumnPropertySettersCollection();
    }

    public class GridAnimationPhaseSettings : ExternalObjectOwner
    {
        public int DesiredSubItemDurationMilliseconds { get; set; }
        public int DurationMilliseconds { get; set; }
        public int HoldInitialMilliseconds { get; set; }
        public int PerItemDelayMilliseconds { get; set; }
        public int SubItemDurationMilliseconds { get; set; }
        public GridEasingFunctionType EasingFunctionType { get; set; }
        public bool ShouldItemsFinishSimultaneously { get; set; }
    }

    public class GridAnimationSettings : ExternalObjectOwner
    {
        public GridAnimationPhaseSettings CellActivationMainPhase { get; set; }
        public GridAnimationPhaseSettings CellDataLoadedMainPhase { get; set; }
        public GridAnimationPhaseSettings RowSelectionMainPhase { get; set; }
    }

    public class GridColumnAnimationSettings : ExternalObjectOwner
    {
        public GridAnimationPhaseSettings ColumnAddingMainPhase { get; set; }
        public GridAnimationPhaseSettings ColumnAddingPrePhase { get; set; }
        public GridAnimationPhaseSettings ColumnExchangingCleanupPhase { get; set; }
        public GridAnimationPhaseSettings ColumnExchangingMainPhase { get; set; }
        public GridAnimationPhaseSettings ColumnHidingMainPhase { get; set; }
        public GridAnimationPhaseSettings ColumnHidingPostPhase { get; set; }
        public GridAnimationPhaseSettings ColumnMovingMainPhase { get; set; }
        public GridAnimationPhaseSettings ColumnMovingPrePhase { get; set; }
        public GridAnimationPhaseSettings ColumnPropertyUpdatingMainPhase { get; set; }
        public GridAnimationPhaseSettings ColumnResizingMainPhase { get; set; }
        public GridAnimationPhaseSettings ColumnShowingMainPhase { get; set; }
        public GridAnimationPhaseSettings ColumnShowingPrePhase { get; set; }
    }

    /// <summary>A cell's state as the grid computes it. Values changed here are marked dirty and raised.</summary>
    public class CellModel : ExternalObjectOwner, INotifyPropertyChanged
    {
        static readonly List<string> propertyIds = new List<string>();
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly Dictionary<string, object> namedValues = new Dictionary<string, object>();
        readonly HashSet<string> dirty = new HashSet<string>();

        /// <summary>Raised when a value changes; the value is then dirty.</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Raised when the grid reconciles the cell with its view; nothing is drawn here.</summary>
        public event Action<CellModel> CellReconciling;

        public Infragistics.Core.Controls.Grid.ICellActionManager ActionManager { get; set; }
        public DataGrid Owner { get; set; }
        public Infragistics.Portable.Brush ActivationBorder { get => Get<Infragistics.Portable.Brush>(); set => Set(value); }
        public Infragistics.Portable.Brush ActualBackground { get => Get<Infragistics.Portable.Brush>(); set => Set(value); }
        public Infragistics.Portable.Brush ActualBorder { get => Get<Infragistics.Portable.Brush>(); set => Set(value); }
        public Infragistics.Portable.Brush Background { get => Get<Infragistics.Portable.Brush>(); set => Set(value); }
        public Infragistics.Portable.Brush LastStickyRowBackground { get => Get<Infragistics.Portable.Brush>(); set => Set(value); }
        public Infragistics.Portable.Brush PinnedRowBackground { get => Get<Infragistics.Portable.Brush>(); set => Set(value); }
        public Infragistics.Portable.Brush SelectedBackground { get => Get<Infragistics.Portable.Brush>(); set => Set(value); }
        public Infragistics.Portable.Brush SortIndicatorColor { get => Get<Infragistics.Portable.Brush>(); set => Set(value); }
        public Infragistics.Portable.Brush StickyRowBackground { get => Get<Infragistics.Portable.Brush>(); set => Set(value); }
        public Infragistics.Portable.Brush TextColor { get => Get<Infragistics.Portable.Brush>(); set => Set(value); }
        public double ActivationStatus { get => Get<double>(); set => Set(value); }
        public double PinnedRowOpacity { get => Get<double>(); set => Set(value); }
        public double ActualContentOpacity { get => Get<double>(); set => Set(value); }
        public double ActualOpacity { get => Get<double>(); set => Set(value); }
        public double SelectedStatus { get => Get<double>(); set => Set(value); }
        public double VirtualizationPercentage { get => Get<double>(); set => Set(value); }
        public int ActualPaddingBottom { get => Get<int>(); set => Set(value); }
        public int ActualPaddingLeft { get => Get<int>(); set => Set(value); }
        public int ActualPaddingRight { get => Get<int>(); set => Set(value); }
        public int ActualPaddingTop { get => Get<int>(); set => Set(value); }
        public int DataRow { get => Get<int>(); set => Set(value); }
        public int Height { get => Get<int>(); set => Set(value); }
        public int Indent { get => Get<int>(); set => Set(value); }
        public int Width { get => Get<int>(); set => Set(value); }
        public bool IsBorderDirty { get => Get<bool>(); set => Set(value); }
        public bool IsCollapsable { get => Get<bool>(); set => Set(value); }
        public bool IsContentDirty { get => Get<bool>(); set => Set(value); }
        public bool IsDataDirty { get => Get<bool>(); set => Set(value); }
        public bool IsExpanded { get => Get<bool>(); set => Set(value); }
        public bool IsLastStickyRow { get => Get<bool>(); set => Set(value); }
        public bool IsLayerDirty { get => Get<bool>(); set => Set(value); }
        public bool IsPlaceholdContentNeeded { get => Get<bool>(); set => Set(value); }
        public bool IsPositionDirty { get => Get<bool>(); set => Set(value); }
        public bool IsRowPinned { get => Get<bool>(); set => Set(value); }
        public bool IsRowSticky { get => Get<bool>(); set => Set(value); }
        public bool IsSelected { get => Get<bool>(); set => Set(value); }
        public bool IsSizeDirty { get => Get<bool>(); set => Set(value); }
        public bool IsStateDirty { get => Get<bool>(); set => Set(value); }
        public CellContentHorizontalAlignment HorizontalAlignment { get => Get<CellContentHorizontalAlignment>(); set => Set(value); }
        public CellContentVerticalAlignment VerticalAlignment { get => Get<CellContentVerticalAlignment>(); set => Set(value); }
        public TextCellLineBreakMode LineBreakMode { get => Get<TextCellLineBreakMode>(); set => Set(value); }
        public PinnedPositions Pinned { get => Get<PinnedPositions>(); set => Set(value); }
        public ColumnSortDirection SortDirection { get => Get<ColumnSortDirection>(); set => Set(value); }
        public object OriginalValue { get => Get<object>(); set => Set(value); }
        public object RowItem { get => Get<object>(); set => Set(value); }
        public string RenderValue { get => Get<string>(); set => Set(value); }
        public string StyleKey { get => Get<string>(); set => Set(value); }
        public double ContentOpacity { get => Get<double>(); set => Set(value); }
        public Infragistics.Portable.FontInfo FontInfo { get => Get<Infragistics.Portable.FontInfo>(); set => Set(value); }
        public double Opacity { get => Get<double>(); set => Set(value); }
        public int PaddingBottom { get => Get<int>(); set => Set(value); }
        public int PaddingLeft { get => Get<int>(); set => Set(value); }
        public int PaddingRight { get => Get<int>(); set => Set(value); }
        public int PaddingTop { get => Get<int>(); set => Set(value); }

        public object GetNamedValue(string valueName) => namedValues.TryGetValue(valueName, out var value) ? value : null;
        public bool HasNamedValue(string valueName) => namedValues.ContainsKey(valueName);
        public void RemoveNamedValue(string valueName) => namedValues.Remove(valueName);

        public void SetNamedValue(string valueName, object value)
        {
            namedValues[valueName] = value;
            dirty.Add("#" + valueName);
        }

        public bool IsDirty(string propertyName) => dirty.Contains(propertyName);
        public bool IsCustomFieldDirty(string valueName) => dirty.Contains("#" + valueName);

        /// <summary>Each property gets an id the first time any cell sets it.</summary>
        public bool IsDirtyById(int propertyId)
        {
            lock (propertyIds)
                return propertyId >= 0 && propertyId < propertyIds.Count && dirty.Contains(propertyIds[propertyId]);
        }

        protected T Get<T>([CallerMemberName] string name = null) => values.TryGetValue(name, out var value) ? (T)value : default(T);

        protected void Set<T>(T value, [CallerMemberName] string name = null)
        {
            values[name] = value;
            dirty.Add(name);
            lock (propertyIds)
                if (!propertyIds.Contains(name))
                    propertyIds.Add(name);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    public class TextCellModel : CellModel
    {
        public string FormatString { get => Get<string>(); set => Set(value); }
        public string TextValue { get => Get<string>(); set => Set(value); }
    }

    public class NumericCellModel : CellModel
    {
        public decimal DecimalNumericValue { get => Get<decimal>(); set => Set(value); }
        public string FormatStringOverride { get => Get<string>(); set => Set(value); }
        public string NegativePrefix { get => Get<string>(); set => Set(value); }
        public string NegativeSuffix { get => Get<string>(); set => Set(value); }
        public string PositivePrefix { get => Get<string>(); set => Set(value); }
        public string PositiveSuffix { get => Get<string>(); set => Set(value); }
        public bool HasDecimalValue { get => Get<bool>(); set => Set(value); }
        public bool ShowGroupingSeparator { get => Get<bool>(); set => Set(value); }
        public int MaxFractionDigits { get => Get<int>(); set => Set(value); }
        public int MinFractionDigits { get => Get<int>(); set => Set(value); }
        public int MinIntegerDigits { get => Get<int>(); set => Set(value); }
        public double NumericValue { get => Get<double>(); set => Set(value); }
    }

    public class ImageCellModel : CellModel
    {
        public string ImagePath { get => Get<string>(); set => Set(value); }
        public ImageResourceType ImageResourceType { get => Get<ImageResourceType>(); set => Set(value); }
        public ImageStretchOptions ImageStretchOption { get => Get<ImageStretchOptions>(); set => Set(value); }
    }

    public class TemplateCellModel : CellModel
    {
        public object Value { get => Get<object>(); set => Set(value); }
    }

    public class TemplateHeaderCellModel : TemplateCellModel
    {
        public bool IsFilterUIVisible { get => Get<bool>(); set => Set(value); }
    }

    public class SectionHeaderCellModel : CellModel
    {
        public GroupData[] Groups { get => Get<GroupData[]>(); set => Set(value); }
        public SummaryData[] Summaries { get => Get<SummaryData[]>(); set => Set(value); }
        public string ResolvedSummaryText { get => Get<string>(); set => Set(value); }
        public string ResolvedText { get => Get<string>(); set => Set(value); }
        public GroupSummaryDisplayMode SummaryDisplayMode { get => Get<GroupSummaryDisplayMode>(); set => Set(value); }
    }

    public class TemplateSectionHeaderCellModel : SectionHeaderCellModel
    {
    }

    public class SummaryCellModel : CellModel
    {
        public string ResolvedSummaryText { get => Get<string>(); set => Set(value); }
        public string ResolvedSummaryValue { get => Get<string>(); set => Set(value); }
        public Infragistics.Portable.Brush SummaryNameTextColor { get => Get<Infragistics.Portable.Brush>(); set => Set(value); }
    }

    public class GroupData : ExternalObjectOwner
    {
    }

    public class SummaryData : ExternalObjectOwner
    {
    }

    public class CellStyleRequestedEventArgs : ExternalObjectOwner
    {
        public object ResolvedValue { get; set; }
        public int RowNumber { get; set; }
        public string StyleKey { get; set; }
    }

    public class DataBindingEventArgs : ExternalObjectOwner
    {
        public CellModel CellInfo { get; set; }
        public object ResolvedValue { get; set; }
        public object RowObject { get; set; }
    }

    public class FormatGroupTextEventArgs : ExternalObjectOwner
    {
        public string FormattedText { get; set; }
        public string PropertyPath { get; set; }
        public object Value { get; set; }
    }

    public class FormatSummaryTextEventArgs : ExternalObjectOwner
    {
        public string DisplayName { get; set; }
        public string FormattedResult { get; set; }
        public string FormattedText { get; set; }
        public string PropertyPath { get; set; }
        public object SummaryResult { get; set; }
    }

    public class GridActiveCellChangedEventArgs : ExternalObjectOwner
    {
        public GridCellPosition NewActiveCell { get; set; }
        public GridCellPosition OldActiveCell { get; set; }
    }

    public class GridCellEventArgs : ExternalObjectOwner
    {
        public CellModel CellInfo { get; set; }
        public DataGrid Grid { get; set; }
    }

    public class ColumnHiddenChangedEventArgs : ExternalObjectOwner
    {
        public Column Column { get; set; }
        public bool IsHidden { get; set; }
    }

    public class GridColumnsAutoGeneratedEventArgs : ExternalObjectOwner
    {
    }

    public class GridFilterExpressionsEventArgs : ExternalObjectOwner
    {
        public FilterExpressionCollection FilterExpressions { get; set; }
    }

    public class GridGroupDescriptionsChangedEventArgs : ExternalObjectOwner
    {
        public ColumnGroupDescriptionCollection GroupDescriptions { get; set; }
    }

    public class GridSortDescriptionsChangedEventArgs : ExternalObjectOwner
    {
        public ColumnSortDescriptionCollection SortDescriptions { get; set; }
    }

    public class GridSelectedCellRangesChangedEventArgs : ExternalObjectOwner
    {
        public GridSelectedCellRangesCollection AddedRanges { get; set; }
        public GridSelectedCellRangesCollection RemovedRanges { get; set; }
        public GridSelectedCellRangesCollection UpdatedRanges { get; set; }
    }

    public class GridSelectedCellsChangedEventArgs : ExternalObjectOwner
    {
        public GridSelectedCellsCollection AddedCells { get; set; }
        public GridSelectedCellsCollection RemovedCells { get; set; }
    }

    public class GridSelectedItemsChangedEventArgs : ExternalObjectOwner
    {
        public IList<object> AddedItems { get; set; }
        public IList<object> RemovedItems { get; set; }
    }

    public class GridSelectedKeysChangedEventArgs : ExternalObjectOwner
    {
        public Infragistics.Controls.Grid.GridSelectedKeysCollection AddedKeys { get; set; }
        public Infragistics.Controls.Grid.GridSelectedKeysCollection RemovedKeys { get; set; }
    }

    public class TemplateCellUpdatingEventArgs : ExternalObjectOwner
    {
        public TemplateCellModel CellInfo { get; set; }
        public object Content { get; set; }
    }

    public class TemplateHeaderCellUpdatingEventArgs : ExternalObjectOwner
    {
        public TemplateHeaderCellModel CellInfo { get; set; }
        public object Content { get; set; }
    }

    public class TemplateSectionHeaderCellUpdatingEventArgs : ExternalObjectOwner
    {
        public TemplateSectionHeaderCellModel CellInfo { get; set; }
        public object Content { get; set; }
    }

    public delegate void FormatGroupTextEventHandler(object sender, FormatGroupTextEventArgs args);
    public delegate void FormatSummaryTextEventHandler(object sender, FormatSummaryTextEventArgs args);

    public class ColumnExchangersCollection : ExternalObjectCollection<ColumnExchanger>
    {
    }

    public class ColumnGroupDescriptionCollection : ExternalObjectCollection<ColumnGroupDescription>
    {
    }

    public class ColumnPropertySettersCollection : ExternalObjectCollection<ColumnPropertySetter>
    {
    }

    public class ColumnSortDescriptionCollection : ExternalObjectCollection<ColumnSortDescription>
    {
    }

    public class ColumnSummaryDescriptionCollection : ExternalObjectCollection<ColumnSummaryDescription>
    {
    }

    public class GridSelectedCellRangesCollection : ExternalObjectCollection<CellRange>
    {
    }

    public class ResponsivePhasesCollection : ExternalObjectCollection<ResponsivePhase>
    {
    }

    public class ResponsiveStatesCollection : ExternalObjectCollection<ResponsiveState>
    {
    }

    /// <summary>The selected cells, each named by its row (item or key) and column.</summary>
    public class GridSelectedCellsCollection : ExternalObjectCollection<CellKey>
    {
        public CellKey AddCell(object item, Column column) => Add(new CellKey { RowItem = item, ResolvedColumn = column, ColumnUniqueKey = (column?.NativeExternalObject as Infragistics.Controls.Grids.Column)?.GetUniqueKey() });
        public CellKey AddCell(object item, string columnUniqueName) => Add(new CellKey { RowItem = item, ColumnUniqueKey = columnUniqueName });
        public CellKey AddCell(Infragistics.Controls.Grid.PrimaryKeyValue key, Column column) => Add(new CellKey { PrimaryKey = key, ResolvedColumn = column, ColumnUniqueKey = (column?.NativeExternalObject as Infragistics.Controls.Grids.Column)?.GetUniqueKey() });
        public CellKey AddCell(Infragistics.Controls.Grid.PrimaryKeyValue key, string columnUniqueName) => Add(new CellKey { PrimaryKey = key, ColumnUniqueKey = columnUniqueName });

        /// <summary>Removes the cell of the key's row in the column with that id; null when it is not selected.</summary>
        public CellKey RemoveCell(Infragistics.Controls.Grid.PrimaryKeyValue key, long columnId)
        {
            var cell = this.FirstOrDefault(c => Equals(c.PrimaryKey, key) && c.ResolvedColumn?.Id == columnId);
            if (cell != null)
                Remove(cell);
            return cell;
        }

        new CellKey Add(CellKey cell)
        {
            base.Add(cell);
            return cell;
        }
    }
}

namespace Infragistics.Controls.Grid
{
    /// <summary>A row named by the values of its key fields.</summary>
    public class PrimaryKeyValue : ExternalObjectOwner
    {
        public PrimaryKeyValue(string[] key, object[] value)
        {
            Key = key;
            Value = value;
        }

        public string[] Key { get; }
        public object[] Value { get; }

        public override bool Equals(object obj) => obj is PrimaryKeyValue other && (other.Key ?? new string[0]).SequenceEqual(Key ?? new string[0]) && (other.Value ?? new object[0]).SequenceEqual(Value ?? new object[0]);

        public override int GetHashCode() => (Value ?? new object[0]).Aggregate(17, (hash, v) => hash * 31 + (v?.GetHashCode() ?? 0));
    }

    public class GridSelectedItemsCollection : ExternalObjectCollection<object>
    {
    }

    public class GridSelectedKeysCollection : ExternalObjectCollection<PrimaryKeyValue>
    {
    }
}

namespace Infragistics.Controls.Grid.ExportData
{
    public class VisualModelExport
    {
    }
}

namespace Infragistics.Core.Controls.DataSource
{
    public interface IFilterExpression
    {
    }

    public interface ISummaryResult
    {
    }

    public class FilterExpressionCollection : System.Collections.ObjectModel.ObservableCollection<IFilterExpression>
    {
    }

    public enum ListSortDirection
    {
        Ascending,
        Descending
    }

    public enum SummaryOperand
    {
        Sum,
        Average,
        Min,
        Max,
        Count,
        Custom
    }

    public class ProvideCalculatorEventArgs : EventArgs
    {
    }

    public delegate void ProvideCalculatorEventHandler(object sender, ProvideCalculatorEventArgs args);
}

namespace Infragistics.Core.Controls.Grid
{
    public class ColumnFilterCondition
    {
    }

    public interface ICellActionManager
    {
    }
}

/*
 * Fills the three shared lookup tables of ExternalObjectFactory for the data grid. The first maps
 * each native grid type to a factory that makes the matching Xamarin.Forms object. The second maps
 * each Xamarin.Forms type back to a factory that makes a new native object. The third maps native
 * types to factories that wrap an existing native instance in a mediator. All the work happens in
 * the static constructor, which first forces three other registration classes to run their own
 * static constructors and then adds the grid entries; Init has an empty body and only serves to
 * trigger that constructor.
 */
using System;
using System.Collections.Generic;

using System.Runtime.CompilerServices;
using Infragistics.Controls;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Grids
{
    using Native = Infragistics.Controls.Grids;

    /// <summary>
    /// Because the class declares an explicit static constructor, the runtime runs it exactly at
    /// the first access to a member such as Init rather than at some earlier arbitrary moment, so
    /// the tables are filled once, on first use.
    /// </summary>
    internal static class DataGridXfRendererExternalObjectRegistration
    {
        static DataGridXfRendererExternalObjectRegistration()
        {
            // RunClassConstructor runs each named class's static constructor if it has not run yet
            // and does nothing otherwise. The entries those classes register are therefore already
            // in the tables before the grid entries below are added, no matter which registration
            // class was touched first.
            RuntimeHelpers.RunClassConstructor(typeof(DVXfRendererExternalObjectRegistration).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DVExternalObjectRegistration).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DVXFExternalObjectRegistration).TypeHandle);

            // The casts assume the factory exposes these tables as mutable dictionaries with
            // exactly these value types. If a table has another type, the cast throws
            // InvalidCastException, and because this is a static constructor the failure surfaces
            // as TypeInitializationException on every later use of the class.
            var nativeToXf = (IDictionary<Type, Func<object, object>>)ExternalObjectFactory.NativeToXfTable;
            var xfToNative = (IDictionary<Type, Func<object, object>>)ExternalObjectFactory.XFToNativeTable;
            var mediators = (IDictionary<Type, Func<object, IXFMediator>>)ExternalObjectFactory.XfMediatorTable;

            // Both directions ignore their argument and return a new empty object, so nothing is
            // copied from the source instance here, and collection pairs like this one get no
            // mediator entry. Under the IDictionary contract, Add throws ArgumentException if the
            // key is already present, so each type can be registered only once across all
            // registration classes.
            nativeToXf.Add(typeof(Native.ColumnExchangersCollection), ctx => new ColumnExchangersCollection());
            xfToNative.Add(typeof(ColumnExchangersCollection), c => new Native.ColumnExchangersCollection());

            nativeToXf.Add(typeof(Native.ColumnGroupDescriptionCollection), ctx => new ColumnGroupDescriptionCollection());
            xfToNative.Add(typeof(ColumnGroupDescriptionCollection), c => new Native.ColumnGroupDescriptionCollection());

            // Separators, headers, sections and columns from here on follow the same pattern with
            // a third, mediator entry added.
            nativeToXf.Add(typeof(Native.ColumnMovingSeparator), ctx => new ColumnMovingSeparator());
            xfToNative.Add(typeof(ColumnMovingSeparator), c => new Native.ColumnMovingSeparator());
            // The mediator factory receives the existing native instance and casts it to the key
            // type. Keys in this table are native types, so a lookup with the Xamarin.Forms type
            // finds nothing. The two generic arguments pair the Xamarin.Forms element type with
            // its native counterpart.
            mediators.Add(typeof(Native.ColumnMovingSeparator), o => new ColumnMovingSeparatorMediator<ColumnMovingSeparator, Native.ColumnMovingSeparator>((Native.ColumnMovingSeparator)o));

            nativeToXf.Add(typeof(Native.ColumnPropertySettersCollection), ctx => new ColumnPropertySettersCollection());
            xfToNative.Add(typeof(ColumnPropertySettersCollection), c => new Native.ColumnPropertySettersCollection());

            nativeToXf.Add(typeof(Native.ColumnResizingSeparator), ctx => new ColumnResizingSeparator());
            xfToNative.Add(typeof(ColumnResizingSeparator), c => new Native.ColumnResizingSeparator());
            mediators.Add(typeof(Native.ColumnResizingSeparator), o => new ColumnResizingSeparatorMediator<ColumnResizingSeparator, Native.ColumnResizingSeparator>((Native.ColumnResizingSeparator)o));

            nativeToXf.Add(typeof(Native.ColumnSortDescriptionCollection), ctx => new ColumnSortDescriptionCollection());
            xfToNative.Add(typeof(ColumnSortDescriptionCollection), c => new Native.ColumnSortDescriptionCollection());

            nativeToXf.Add(typeof(Native.ColumnSummaryDescriptionCollection), ctx => new ColumnSummaryDescriptionCollection());
            xfToNative.Add(typeof(ColumnSummaryDescriptionCollection), c => new Native.ColumnSummaryDescriptionCollection());

            // Column types such as this one get all three entries, so a native column can be
            // mirrored on the Xamarin.Forms side and then kept in sync through its mediator, for
            // example DateTimeColumnMediator pushing format properties.
            nativeToXf.Add(typeof(Native.DateTimeColumn), ctx => new DateTimeColumn());
            xfToNative.Add(typeof(DateTimeColumn), c => new Native.DateTimeColumn());
            mediators.Add(typeof(Native.DateTimeColumn), o => new DateTimeColumnMediator<DateTimeColumn, Native.DateTimeColumn>((Native.DateTimeColumn)o));

            nativeToXf.Add(typeof(Native.GridColumnCollection), ctx => new GridColumnCollection());
            xfToNative.Add(typeof(GridColumnCollection), c => new Native.GridColumnCollection());

            nativeToXf.Add(typeof(Native.GridSelectedCellRangesCollection), ctx => new GridSelectedCellRangesCollection());
            xfToNative.Add(typeof(GridSelectedCellRangesCollection), c => new Native.GridSelectedCellRangesCollection());

            nativeToXf.Add(typeof(Native.GridSelectedCellsCollection), ctx => new GridSelectedCellsCollection());
            xfToNative.Add(typeof(GridSelectedCellsCollection), c => new Native.GridSelectedCellsCollection());

            nativeToXf.Add(typeof(Native.GridSelectedItemsCollection), ctx => new GridSelectedItemsCollection());
            xfToNative.Add(typeof(GridSelectedItemsCollection), c => new Native.GridSelectedItemsCollection());

            nativeToXf.Add(typeof(Native.GridSelectedKeysCollection), ctx => new GridSelectedKeysCollection());
            xfToNative.Add(typeof(GridSelectedKeysCollection), c => new Native.GridSelectedKeysCollection());

            nativeToXf.Add(typeof(Native.HeaderSeparator), ctx => new HeaderSeparator());
            xfToNative.Add(typeof(HeaderSeparator), c => new Native.HeaderSeparator());
            mediators.Add(typeof(Native.HeaderSeparator), o => new HeaderSeparatorMediator<HeaderSeparator, Native.HeaderSeparator>((Native.HeaderSeparator)o));

            nativeToXf.Add(typeof(Native.ImageColumn), ctx => new ImageColumn());
            xfToNative.Add(typeof(ImageColumn), c => new Native.ImageColumn());
            mediators.Add(typeof(Native.ImageColumn), o => new ImageColumnMediator<ImageColumn, Native.ImageColumn>((Native.ImageColumn)o));

            nativeToXf.Add(typeof(Native.NumericColumn), ctx => new NumericColumn());
            xfToNative.Add(typeof(NumericColumn), c => new Native.NumericColumn());
            mediators.Add(typeof(Native.NumericColumn), o => new NumericColumnMediator<NumericColumn, Native.NumericColumn>((Native.NumericColumn)o));

            nativeToXf.Add(typeof(Native.PinnedAreaSeparator), ctx => new PinnedAreaSeparator());
            xfToNative.Add(typeof(PinnedAreaSeparator), c => new Native.PinnedAreaSeparator());
            mediators.Add(typeof(Native.PinnedAreaSeparator), o => new PinnedAreaSeparatorMediator<PinnedAreaSeparator, Native.PinnedAreaSeparator>((Native.PinnedAreaSeparator)o));

            nativeToXf.Add(typeof(Native.ResponsivePhasesCollection), ctx => new ResponsivePhasesCollection());
            xfToNative.Add(typeof(ResponsivePhasesCollection), c => new Native.ResponsivePhasesCollection());

            nativeToXf.Add(typeof(Native.ResponsiveStatesCollection), ctx => new ResponsiveStatesCollection());
            xfToNative.Add(typeof(ResponsiveStatesCollection), c => new Native.ResponsiveStatesCollection());

            nativeToXf.Add(typeof(Native.RowSeparator), ctx => new RowSeparator());
            xfToNative.Add(typeof(RowSeparator), c => new Native.RowSeparator());
            mediators.Add(typeof(Native.RowSeparator), o => new RowSeparatorMediator<RowSeparator, Native.RowSeparator>((Native.RowSeparator)o));

            nativeToXf.Add(typeof(Native.SectionFooter), ctx => new SectionFooter());
            xfToNative.Add(typeof(SectionFooter), c => new Native.SectionFooter());
            mediators.Add(typeof(Native.SectionFooter), o => new SectionFooterMediator<SectionFooter, Native.SectionFooter>((Native.SectionFooter)o));

            nativeToXf.Add(typeof(Native.SectionHeader), ctx => new SectionHeader());
            xfToNative.Add(typeof(SectionHeader), c => new Native.SectionHeader());
            mediators.Add(typeof(Native.SectionHeader), o => new SectionHeaderMediator<SectionHeader, Native.SectionHeader>((Native.SectionHeader)o));

            nativeToXf.Add(typeof(Native.SummaryRowRoot), ctx => new SummaryRowRoot());
            xfToNative.Add(typeof(SummaryRowRoot), c => new Native.SummaryRowRoot());
            mediators.Add(typeof(Native.SummaryRowRoot), o => new SummaryRowRootMediator<SummaryRowRoot, Native.SummaryRowRoot>((Native.SummaryRowRoot)o));

            nativeToXf.Add(typeof(Native.SummaryRowSection), ctx => new SummaryRowSection());
            xfToNative.Add(typeof(SummaryRowSection), c => new Native.SummaryRowSection());
            mediators.Add(typeof(Native.SummaryRowSection), o => new SummaryRowSectionMediator<SummaryRowSection, Native.SummaryRowSection>((Native.SummaryRowSection)o));

            nativeToXf.Add(typeof(Native.TemplateColumn), ctx => new TemplateColumn());
            xfToNative.Add(typeof(TemplateColumn), c => new Native.TemplateColumn());
            mediators.Add(typeof(Native.TemplateColumn), o => new TemplateColumnMediator<TemplateColumn, Native.TemplateColumn>((Native.TemplateColumn)o));

            nativeToXf.Add(typeof(Native.TemplateHeader), ctx => new TemplateHeader());
            xfToNative.Add(typeof(TemplateHeader), c => new Native.TemplateHeader());
            mediators.Add(typeof(Native.TemplateHeader), o => new TemplateHeaderMediator<TemplateHeader, Native.TemplateHeader>((Native.TemplateHeader)o));

            nativeToXf.Add(typeof(Native.TemplateSectionHeader), ctx => new TemplateSectionHeader());
            xfToNative.Add(typeof(TemplateSectionHeader), c => new Native.TemplateSectionHeader());
            mediators.Add(typeof(Native.TemplateSectionHeader), o => new TemplateSectionHeaderMediator<TemplateSectionHeader, Native.TemplateSectionHeader>((Native.TemplateSectionHeader)o));

            nativeToXf.Add(typeof(Native.TextColumn), ctx => new TextColumn());
            xfToNative.Add(typeof(TextColumn), c => new Native.TextColumn());
            mediators.Add(typeof(Native.TextColumn), o => new TextColumnMediator<TextColumn, Native.TextColumn>((Native.TextColumn)o));

            nativeToXf.Add(typeof(Native.TextHeader), ctx => new TextHeader());
            xfToNative.Add(typeof(TextHeader), c => new Native.TextHeader());
            mediators.Add(typeof(Native.TextHeader), o => new TextHeaderMediator<TextHeader, Native.TextHeader>((Native.TextHeader)o));

            // The grid itself maps to XamDataGrid on the Xamarin.Forms side. Unlike the other
            // reverse factories, the one below uses its argument: it casts it to an Android
            // Context to construct the view, so callers must pass a Context, and any other object
            // throws InvalidCastException.
            nativeToXf.Add(typeof(Native.DataGridView), ctx => new XamDataGrid());
            xfToNative.Add(typeof(XamDataGrid), c => new Native.DataGridView((Android.Content.Context)c));
            mediators.Add(typeof(Native.DataGridView), o => new XamDataGridMediator<XamDataGrid, Native.DataGridView>((Native.DataGridView)o));
        }

        /// <summary>
        /// The body is empty; calling it only makes the runtime run the static constructor above if
        /// that has not happened yet.
        /// </summary>
        internal static void Init()
        {
        }
    }
}

/*
 * Exposes the grid's implementation-layer selected-cell collection to Xamarin.Forms code as an
 * observable collection of CellKey wrappers. The internal constructor builds an adapter that
 * converts each item in both directions through WidgetUtilities: implementation keys become
 * wrappers when read, and wrappers become implementation keys when written. It also stores this
 * wrapper on the implementation's XfExternalObject, pairing the two objects. The AddCell and
 * RemoveCell overloads follow the same pattern: they unwrap the arguments, call the
 * implementation, and wrap the key it returns.
 */
using Infragistics.Controls.Grid.Implementation;
using INF = Infragistics.Portable.Runtime;
using Infragistics.Collections;

namespace Infragistics.XamarinForms.Controls.Grids
{
    public class GridSelectedCellsCollection : ObservableCollectionWrapper<CellKey>, INF.IXFWidgetExternalObject
    {
        public GridSelectedCellsCollection()
            : this(new Infragistics.Controls.Grid.Implementation.GridSelectedCellsCollection())
        {
        }

        /// <summary>
        /// Runs DataGridXFExternalObjectRegistration.Init once, before the first instance is built
        /// or any static member is used, and so before any conversion call in this type.
        /// </summary>
        static GridSelectedCellsCollection()
        {
            DataGridXFExternalObjectRegistration.Init();
        }

        /// <summary>
        /// In the adapter, the first lambda maps an implementation CellKey outward to a CellKey and
        /// the second maps it back. The base collection and _implementation therefore refer to one
        /// underlying store.
        /// </summary>
        internal GridSelectedCellsCollection( Infragistics.Controls.Grid.Implementation.GridSelectedCellsCollection impl )
            : base( new AdapterNotifyCollection<CellKey,Infragistics.Controls.Grid.Implementation.CellKey>( impl, ( item ) => (CellKey)INF.WidgetUtilities.ToXFExternalObject( item ), (item) => (Infragistics.Controls.Grid.Implementation.CellKey)INF.WidgetUtilities.FromXFExternalObject( item ) ) )
        {
            _implementation = impl;
            _implementation.XfExternalObject = this;
        }

        internal Infragistics.Controls.Grid.Implementation.GridSelectedCellsCollection Implementation
        {
            get { return _implementation; }
        }

        /// <summary>
        /// The column is unwrapped to its implementation Column, while item is passed through
        /// unchanged. The implementation's returned key is converted and cast, so the caller gets a
        /// CellKey wrapper.
        /// </summary>
        public CellKey AddCell( object item, Column column )
        {
            return (CellKey) INF.WidgetUtilities.ToXFExternalObject( this.Implementation.AddCell( item, (Infragistics.Controls.Grid.Implementation.Column)INF.WidgetUtilities.FromXFExternalObject( column ) ) );
        }

        public CellKey AddCell( object item, string columnUniqueName )
        {
            return (CellKey)INF.WidgetUtilities.ToXFExternalObject( this.Implementation.AddCell( item, columnUniqueName ) );
        }

        /// <summary>
        /// Both the primary key and the column are unwrapped before the call, unlike the item
        /// overloads, which pass the row object as it is.
        /// </summary>
        public CellKey AddCell( PrimaryKeyValue key, Column column )
        {
            return (CellKey)INF.WidgetUtilities.ToXFExternalObject( this.Implementation.AddCell( (Infragistics.Controls.Grid.PrimaryKeyValue)INF.WidgetUtilities.FromXFExternalObject( key ), (Infragistics.Controls.Grid.Implementation.Column)INF.WidgetUtilities.FromXFExternalObject( column ) ) );
        }

        public CellKey AddCell( PrimaryKeyValue key, string columnUniqueName )
        {
            return (CellKey)INF.WidgetUtilities.ToXFExternalObject( this.Implementation.AddCell( (Infragistics.Controls.Grid.PrimaryKeyValue)INF.WidgetUtilities.FromXFExternalObject( key ), columnUniqueName ) );
        }

        /// <summary>
        /// Identifies the column by its numeric id rather than by a Column or a unique name. The
        /// removed key comes back wrapped.
        /// </summary>
        public CellKey RemoveCell( PrimaryKeyValue key, long columnId )
        {
            return (CellKey)INF.WidgetUtilities.ToXFExternalObject( this.Implementation.RemoveCell( (Infragistics.Controls.Grid.PrimaryKeyValue)INF.WidgetUtilities.FromXFExternalObject( key ), columnId ) );
        }

        internal readonly Infragistics.Controls.Grid.Implementation.GridSelectedCellsCollection _implementation;

        /// <summary>
        /// Explicit implementation, so the inner object is reachable only through the interface.
        /// This is the inward half of the pairing set up in the constructor.
        /// </summary>
        object INF.IXFWidgetExternalObject.XFInternalObject
        {
            get { return Implementation; }
        }
    }
}

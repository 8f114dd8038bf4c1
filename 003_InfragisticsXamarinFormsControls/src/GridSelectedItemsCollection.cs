/*
 * Presents the grid's selected-items collection as an ObservableCollectionWrapper of object. The
 * items are ordinary data objects, so the implementation collection is handed straight to the base
 * class with no converting adapter. This wrapper and the implementation reference each other, as
 * in the other selection collections.
 */
using Infragistics.Controls.Grid.Implementation;
using INF = Infragistics.Portable.Runtime;
using Infragistics.Collections;

namespace Infragistics.XamarinForms.Controls.Grids
{
    public class GridSelectedItemsCollection : ObservableCollectionWrapper<object>, INF.IXFWidgetExternalObject
    {
        public GridSelectedItemsCollection()
            : this(new Infragistics.Controls.Grid.GridSelectedItemsCollection())
        {
        }

        static GridSelectedItemsCollection()
        {
            DataGridXFExternalObjectRegistration.Init();
        }

        /// <summary>
        /// Passes impl directly to base. Selected rows need no wrapping, unlike CellKey and
        /// PrimaryKeyValue items.
        /// </summary>
        internal GridSelectedItemsCollection( Infragistics.Controls.Grid.GridSelectedItemsCollection impl )
            : base( impl )
        {
            _implementation = impl;
            _implementation.XfExternalObject = this;
        }

        internal Infragistics.Controls.Grid.GridSelectedItemsCollection Implementation
        {
            get { return _implementation; }
        }

        internal readonly Infragistics.Controls.Grid.GridSelectedItemsCollection _implementation;

        object INF.IXFWidgetExternalObject.XFInternalObject
        {
            get { return Implementation; }
        }
    }
}

/*
 * Presents the implementation's collection of selected cell ranges as an observable collection of
 * public CellRange wrappers. The base class receives an AdapterNotifyCollection built over the
 * same implementation collection. That adapter holds two delegates: one converts inner items to
 * CellRange wrappers through ToXFExternalObject, and the other converts wrappers back through
 * FromXFExternalObject.
 */
using Infragistics.Collections;
using Infragistics.Controls.Grid.Implementation;
namespace Infragistics.XamarinForms.Controls.Grids
{
    public class GridSelectedCellRangesCollection : ObservableCollectionWrapper<CellRange> , Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesCollection _implementation;
        
        public GridSelectedCellRangesCollection()
            : this(new Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesCollection())
        {
            
        }
    
        /// <summary>
        /// The adapter is built in the base constructor call, which runs before this body. impl is
        /// therefore handed to the adapter before it is stored here, and a null impl reaches the
        /// adapter first.
        /// </summary>
        internal GridSelectedCellRangesCollection(Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesCollection impl)
            : base(new AdapterNotifyCollection<CellRange, Infragistics.Controls.Grid.Implementation.CellRange>(impl, item => (CellRange)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(item), item => (Infragistics.Controls.Grid.Implementation.CellRange)Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(item)))
        {
           
            _implementation = impl;
            // Back-reference from the wrapped collection to this wrapper, set only after the base
            // adapter exists.
            _implementation.XfExternalObject = this;
        }
        static GridSelectedCellRangesCollection()
        {
            DataGridXFExternalObjectRegistration.Init();
        }

        internal Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesCollection Implementation
        { 
            get
            {
                return _implementation;
            }
        }        
        
        object Infragistics.Portable.Runtime.IXFWidgetExternalObject.XFInternalObject
        { 
            get
            {
                return Implementation;
            }
        }
        
    }
}

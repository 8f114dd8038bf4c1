/*
 * Event data naming a cell and the grid it belongs to, wrapping an implementation object. Both
 * properties are read-only. They convert the inner cell info and grid to their public wrappers on
 * each read through WidgetUtilities.ToXFExternalObject.
 */
using System;
using Infragistics.Controls.Grid.Implementation;
namespace Infragistics.XamarinForms.Controls.Grids
{
    public  class GridCellEventArgs : EventArgs, Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.GridCellEventArgs _implementation;
        
        public GridCellEventArgs()
            : this(new Infragistics.Controls.Grid.Implementation.GridCellEventArgs())
        {
            
        }
    
        internal GridCellEventArgs(Infragistics.Controls.Grid.Implementation.GridCellEventArgs impl)
        {
            _implementation = impl;
            // Back-reference from the wrapped event data to this wrapper; a null impl throws here.
            _implementation.XfExternalObject = this;
        }
        static GridCellEventArgs()
        {
            DataGridXFExternalObjectRegistration.Init();
        }
public  CellInfo CellInfo{
get
{
 // Converted on every read, not cached. A result that is not a CellInfo makes the cast throw.
 return (CellInfo)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.CellInfo);
}
}
public  XamDataGrid Grid{
get
{
 // The cast throws InvalidCastException unless the conversion yields a XamDataGrid.
 return (XamDataGrid)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.Grid);
}
}

        internal Infragistics.Controls.Grid.Implementation.GridCellEventArgs Implementation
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

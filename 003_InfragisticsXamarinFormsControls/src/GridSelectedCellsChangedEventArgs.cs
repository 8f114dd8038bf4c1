/*
 * Event data for a change in selected cells, giving the added and removed cells as
 * GridSelectedCellsCollection wrappers. Both properties are read-only. Each read converts the
 * matching implementation collection through WidgetUtilities.ToXFExternalObject and casts it, so
 * this class stores nothing but the wrapped event data.
 */
using System;
using Infragistics.Controls.Grid.Implementation;
namespace Infragistics.XamarinForms.Controls.Grids
{
    public  class GridSelectedCellsChangedEventArgs : EventArgs, Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.GridSelectedCellsChangedEventArgs _implementation;
        
        public GridSelectedCellsChangedEventArgs()
            : this(new Infragistics.Controls.Grid.Implementation.GridSelectedCellsChangedEventArgs())
        {
            
        }
    
        internal GridSelectedCellsChangedEventArgs(Infragistics.Controls.Grid.Implementation.GridSelectedCellsChangedEventArgs impl)
        {
            _implementation = impl;
            // Links the wrapped event data back to this wrapper; a null impl throws
            // NullReferenceException here.
            _implementation.XfExternalObject = this;
        }
        static GridSelectedCellsChangedEventArgs()
        {
            DataGridXFExternalObjectRegistration.Init();
        }
public  GridSelectedCellsCollection AddedCells{
get
{
 // Cells newly selected. The cast throws InvalidCastException if the conversion yields another
 // type.
 return (GridSelectedCellsCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.AddedCells);
}
}

        internal Infragistics.Controls.Grid.Implementation.GridSelectedCellsChangedEventArgs Implementation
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
        
public  GridSelectedCellsCollection RemovedCells{
get
{
 // Cells no longer selected, converted in the same way on every read.
 return (GridSelectedCellsCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.RemovedCells);
}
}
    }
}

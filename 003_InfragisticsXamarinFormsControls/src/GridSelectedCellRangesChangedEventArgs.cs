/*
 * Event data for a change in selected cell ranges, split into added, removed and updated ranges.
 * Each of the three read-only properties converts the matching implementation collection to a
 * GridSelectedCellRangesCollection. The conversion goes through WidgetUtilities.ToXFExternalObject
 * on every read. The class itself keeps only the wrapped event data.
 */
using System;
using Infragistics.Controls.Grid.Implementation;
namespace Infragistics.XamarinForms.Controls.Grids
{
    public  class GridSelectedCellRangesChangedEventArgs : EventArgs, Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesChangedEventArgs _implementation;
        
        public GridSelectedCellRangesChangedEventArgs()
            : this(new Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesChangedEventArgs())
        {
            
        }
    
        internal GridSelectedCellRangesChangedEventArgs(Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesChangedEventArgs impl)
        {
            _implementation = impl;
            // Back-reference from the wrapped event data to this wrapper; a null impl throws here.
            _implementation.XfExternalObject = this;
        }
        static GridSelectedCellRangesChangedEventArgs()
        {
            DataGridXFExternalObjectRegistration.Init();
        }
public  GridSelectedCellRangesCollection AddedRanges{
get
{
 // Ranges added to the selection. The cast throws InvalidCastException if the conversion yields
 // another type.
 return (GridSelectedCellRangesCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.AddedRanges);
}
}

        internal Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesChangedEventArgs Implementation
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
        
public  GridSelectedCellRangesCollection RemovedRanges{
get
{
 // Ranges removed from the selection, converted in the same way as the added ranges.
 return (GridSelectedCellRangesCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.RemovedRanges);
}
}
public  GridSelectedCellRangesCollection UpdatedRanges{
get
{
 // Ranges that stayed selected but changed, converted on every read like the other two.
 return (GridSelectedCellRangesCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.UpdatedRanges);
}
}
    }
}

/*
 * Event data for an active cell change. It wraps an implementation object and hands back its new
 * and old positions as GridCellPosition wrappers. Each read converts the inner position through
 * WidgetUtilities.ToXFExternalObject and casts the result, and nothing is cached here.
 */
using System;
using Infragistics.Controls.Grid.Implementation;
namespace Infragistics.XamarinForms.Controls.Grids
{
    public  class GridActiveCellChangedEventArgs : EventArgs, Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.GridActiveCellChangedEventArgs _implementation;
        
        public GridActiveCellChangedEventArgs()
            : this(new Infragistics.Controls.Grid.Implementation.GridActiveCellChangedEventArgs())
        {
            
        }
    
        internal GridActiveCellChangedEventArgs(Infragistics.Controls.Grid.Implementation.GridActiveCellChangedEventArgs impl)
        {
            _implementation = impl;
            // Back-reference from the wrapped event data to this wrapper; a null impl throws here.
            _implementation.XfExternalObject = this;
        }
        static GridActiveCellChangedEventArgs()
        {
            DataGridXFExternalObjectRegistration.Init();
        }

        internal Infragistics.Controls.Grid.Implementation.GridActiveCellChangedEventArgs Implementation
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
        
public  GridCellPosition NewActiveCell{
get
{
 // The cast throws InvalidCastException if the conversion yields an object that is not a
 // GridCellPosition.
 return (GridCellPosition)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.NewActiveCell);
}
}
public  GridCellPosition OldActiveCell{
get
{
 return (GridCellPosition)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.OldActiveCell);
}
}
    }
}

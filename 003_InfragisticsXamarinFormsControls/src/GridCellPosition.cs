/*
 * Identifies a cell by row index and column unique key, both stored in a wrapped implementation
 * object. Both properties read and write straight through, so any other holder of the same
 * implementation object sees a change at once.
 */
using Infragistics.Controls.Grid.Implementation;
namespace Infragistics.XamarinForms.Controls.Grids
{
    public  class GridCellPosition : Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.GridCellPosition _implementation;
        
        public GridCellPosition()
            : this(new Infragistics.Controls.Grid.Implementation.GridCellPosition())
        {
            
        }
    
        internal GridCellPosition(Infragistics.Controls.Grid.Implementation.GridCellPosition impl)
        {
            _implementation = impl;
            // Links the wrapped position back to this wrapper; a null impl throws
            // NullReferenceException.
            _implementation.XfExternalObject = this;
        }
        static GridCellPosition()
        {
            DataGridXFExternalObjectRegistration.Init();
        }
public  string ColumnUniqueKey{
get
{
 // The key is passed on unchecked, including null or empty.
 return Implementation.ColumnUniqueKey;
}
set
{
 Implementation.ColumnUniqueKey= value;
}
}

        internal Infragistics.Controls.Grid.Implementation.GridCellPosition Implementation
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
        
/// <summary>
/// There is no bounds check here; a negative or out-of-range row index is passed on as given.
/// </summary>
public  int RowIndex{
get
{
 return Implementation.RowIndex;
}
set
{
 Implementation.RowIndex= value;
}
}
    }
}

/*
 * Event data carrying the grid's filter expressions, wrapping an implementation object. Unlike the
 * converted properties elsewhere, FilterExpressions is returned as the implementation's own
 * collection type with no conversion. Callers therefore get the same object the wrapped event data
 * holds.
 */
using Infragistics.Controls.Grid.Implementation;
namespace Infragistics.XamarinForms.Controls.Grids
{
    public  class GridFilterExpressionsEventArgs : Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.GridFilterExpressionsEventArgs _implementation;
        
        public GridFilterExpressionsEventArgs()
            : this(new Infragistics.Controls.Grid.Implementation.GridFilterExpressionsEventArgs())
        {
            
        }
    
        internal GridFilterExpressionsEventArgs(Infragistics.Controls.Grid.Implementation.GridFilterExpressionsEventArgs impl)
        {
            _implementation = impl;
            // Back-reference from the wrapped event data to this wrapper; a null impl throws
            // NullReferenceException.
            _implementation.XfExternalObject = this;
        }
        static GridFilterExpressionsEventArgs()
        {
            DataGridXFExternalObjectRegistration.Init();
        }
public  Infragistics.Core.Controls.DataSource.FilterExpressionCollection FilterExpressions{
get
{
 // No wrapper or copy is made, so changes made through the returned collection act on the wrapped
 // event data's collection.
 return Implementation.FilterExpressions;
}
}

        internal Infragistics.Controls.Grid.Implementation.GridFilterExpressionsEventArgs Implementation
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

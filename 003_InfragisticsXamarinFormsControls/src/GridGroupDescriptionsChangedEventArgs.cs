/*
 * Event data for a change in grouping, exposing the group descriptions as a public
 * ColumnGroupDescriptionCollection. The wrapped implementation object holds the collection. The
 * property converts it through WidgetUtilities.ToXFExternalObject on every read and casts the
 * result.
 */
using System;
using Infragistics.Controls.Grid.Implementation;
namespace Infragistics.XamarinForms.Controls.Grids
{
    public  class GridGroupDescriptionsChangedEventArgs : EventArgs, Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.GridGroupDescriptionsChangedEventArgs _implementation;
        
        public GridGroupDescriptionsChangedEventArgs()
            : this(new Infragistics.Controls.Grid.Implementation.GridGroupDescriptionsChangedEventArgs())
        {
            
        }
    
        internal GridGroupDescriptionsChangedEventArgs(Infragistics.Controls.Grid.Implementation.GridGroupDescriptionsChangedEventArgs impl)
        {
            _implementation = impl;
            // Links the wrapped event data back to this wrapper; a null impl throws here.
            _implementation.XfExternalObject = this;
        }
        static GridGroupDescriptionsChangedEventArgs()
        {
            DataGridXFExternalObjectRegistration.Init();
        }
public  ColumnGroupDescriptionCollection GroupDescriptions{
get
{
 // The property is read-only, but this class makes no copy of the collection it returns. A
 // conversion result of another type makes the cast throw InvalidCastException.
 return (ColumnGroupDescriptionCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.GroupDescriptions);
}
}

        internal Infragistics.Controls.Grid.Implementation.GridGroupDescriptionsChangedEventArgs Implementation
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

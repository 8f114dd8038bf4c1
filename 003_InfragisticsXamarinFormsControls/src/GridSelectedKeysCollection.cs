/*
 * Exposes the grid's selected primary keys as an observable collection of Xamarin.Forms
 * PrimaryKeyValue wrappers. An AdapterNotifyCollection converts keys outward on read and inward on
 * write through WidgetUtilities. Meanwhile _implementation and XfExternalObject tie this wrapper
 * to the underlying collection.
 */
using Infragistics.Collections;
using Infragistics.Controls.Grid;
using Infragistics.Portable.Runtime;
using INF = Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Grids
{
    public class GridSelectedKeysCollection : ObservableCollectionWrapper<PrimaryKeyValue>, INF.IXFWidgetExternalObject
    {
        public GridSelectedKeysCollection()
            : this( new Infragistics.Controls.Grid.GridSelectedKeysCollection() )
        {
        }

        static GridSelectedKeysCollection()
        {
            DataGridXFExternalObjectRegistration.Init();
        }

        /// <summary>
        /// The first lambda wraps an implementation key for callers, and the second unwraps a
        /// caller's key before it is stored. Items added here therefore land in impl as
        /// implementation keys.
        /// </summary>
        internal GridSelectedKeysCollection( Infragistics.Controls.Grid.GridSelectedKeysCollection impl )
            : base( new AdapterNotifyCollection<PrimaryKeyValue, Infragistics.Controls.Grid.PrimaryKeyValue>(impl, (item)=>(PrimaryKeyValue)WidgetUtilities.ToXFExternalObject(item), (item)=>(Infragistics.Controls.Grid.PrimaryKeyValue)WidgetUtilities.FromXFExternalObject(item) ) )
        {
            _implementation = impl;
            _implementation.XfExternalObject = this;
        }

        internal Infragistics.Controls.Grid.GridSelectedKeysCollection Implementation
        {
            get { return _implementation; }
        }

        internal readonly Infragistics.Controls.Grid.GridSelectedKeysCollection _implementation;

        /// <summary>
        /// Returns the inner collection, the reverse of the XfExternalObject link set in the
        /// constructor.
        /// </summary>
        object INF.IXFWidgetExternalObject.XFInternalObject
        {
            get { return Implementation; }
        }
    }
}

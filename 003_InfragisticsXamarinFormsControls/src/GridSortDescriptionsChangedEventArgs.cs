/*
 * Wraps the implementation's sort-descriptions-changed event arguments for Xamarin.Forms.
 * SortDescriptions converts the implementation collection to a ColumnSortDescriptionCollection
 * through WidgetUtilities on each read. The constructor records this wrapper on the
 * implementation, and XFInternalObject returns the inner object.
 */
using System;
using Infragistics.Controls.Grid.Implementation;
using INF = Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Grids
{
    public class GridSortDescriptionsChangedEventArgs : EventArgs, INF.IXFWidgetExternalObject
    {
        public GridSortDescriptionsChangedEventArgs()
            : this(new Infragistics.Controls.Grid.Implementation.GridSortDescriptionsChangedEventArgs())
        {
        }

        static GridSortDescriptionsChangedEventArgs()
        {
            DataGridXFExternalObjectRegistration.Init();
        }

        internal GridSortDescriptionsChangedEventArgs(Infragistics.Controls.Grid.Implementation.GridSortDescriptionsChangedEventArgs impl)
        {
            _implementation = impl;
            _implementation.XfExternalObject = this;
        }

        internal Infragistics.Controls.Grid.Implementation.GridSortDescriptionsChangedEventArgs Implementation
        {
            get { return _implementation; }
        }

        /// <summary>
        /// No wrapper is cached here, so each read calls the converter again. A result of another
        /// type makes the cast throw.
        /// </summary>
        public ColumnSortDescriptionCollection SortDescriptions
        {
            get { return (ColumnSortDescriptionCollection)INF.WidgetUtilities.ToXFExternalObject( Implementation.SortDescriptions ); }
        }

        internal readonly Infragistics.Controls.Grid.Implementation.GridSortDescriptionsChangedEventArgs _implementation;

        /// <summary>
        /// Gives the runtime access to the inner args object behind this wrapper.
        /// </summary>
        object INF.IXFWidgetExternalObject.XFInternalObject
        {
            get
            {
                return Implementation;
            }
        }
    }
}

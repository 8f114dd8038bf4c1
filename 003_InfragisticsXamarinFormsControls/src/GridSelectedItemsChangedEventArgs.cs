/*
 * Wraps the implementation's selected-items-changed event arguments for Xamarin.Forms handlers.
 * AddedItems and RemovedItems return the implementation's own lists with no per-item conversion,
 * because the items are plain objects. The internal constructor stores this wrapper on the
 * implementation object, and XFInternalObject hands back the inner one.
 */
using System;
using System.Collections.Generic;
using Infragistics.Controls.Grid.Implementation;
using INF = Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Grids
{
    public class GridSelectedItemsChangedEventArgs : EventArgs, INF.IXFWidgetExternalObject
    {
        public GridSelectedItemsChangedEventArgs()
            : this(new Infragistics.Controls.Grid.Implementation.GridSelectedItemsChangedEventArgs())
        {
        }

        static GridSelectedItemsChangedEventArgs()
        {
            DataGridXFExternalObjectRegistration.Init();
        }

        internal GridSelectedItemsChangedEventArgs(Infragistics.Controls.Grid.Implementation.GridSelectedItemsChangedEventArgs impl)
        {
            _implementation = impl;
            _implementation.XfExternalObject = this;
        }

        /// <summary>
        /// Returns the implementation's list instance directly, with no copy made here, so changes
        /// made through it are seen by the implementation args.
        /// </summary>
        public IList<object> AddedItems
        {
            get { return Implementation.AddedItems; }
        }

        internal Infragistics.Controls.Grid.Implementation.GridSelectedItemsChangedEventArgs Implementation
        {
            get { return _implementation; }
        }

        public IList<object> RemovedItems
        {
            get { return Implementation.RemovedItems; }
        }

        internal readonly Infragistics.Controls.Grid.Implementation.GridSelectedItemsChangedEventArgs _implementation;

        /// <summary>
        /// Lets the shared runtime reach the wrapped implementation args from this wrapper.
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

/*
 * Exposes the core list of responsive states as an observable collection of ResponsiveState
 * wrappers. The adapter given to the base turns each core state read from the list into its
 * wrapper with ToXFExternalObject, and each wrapper added to the list back into its core state
 * with FromXFExternalObject. The constructor then links this wrapper and the core list to each
 * other.
 */
using Infragistics.Collections;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// The responsive states of the grid; reads wrap core items and writes unwrap them.
    /// </summary>
    public class ResponsiveStatesCollection : ObservableCollectionWrapper<ResponsiveState>, IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.ResponsiveStatesCollection _implementation;
        object IXFWidgetExternalObject.XFInternalObject { get { return this.Implementation; } }

        static ResponsiveStatesCollection()
        {
            DataGridXFExternalObjectRegistration.Init();
        }

        public ResponsiveStatesCollection()
            : this(new Infragistics.Controls.Grid.Implementation.ResponsiveStatesCollection()) { }

        /// <summary>
        /// The base constructor, and with it the adapter, runs before this body; the lambdas need
        /// no field of this object, so the late assignment of _implementation does not affect them.
        /// </summary>
        internal ResponsiveStatesCollection(Infragistics.Controls.Grid.Implementation.ResponsiveStatesCollection impl)
            : base(new AdapterNotifyCollection<ResponsiveState, Infragistics.Controls.Grid.Implementation.ResponsiveState>(impl, item => (ResponsiveState)item.ToXFExternalObject(), item => (Infragistics.Controls.Grid.Implementation.ResponsiveState)item.FromXFExternalObject()))
        {
            _implementation = impl;
            _implementation.XfExternalObject = this;
        }

        internal Infragistics.Controls.Grid.Implementation.ResponsiveStatesCollection Implementation
        {
            get { return _implementation; }
        }
    }
}

/*
 * Exposes a core list of responsive phases as an observable collection of ResponsivePhase
 * wrappers. The adapter handed to the base converts items both ways: core phases read out of the
 * list become wrappers through ToXFExternalObject, and wrappers written in are turned back into
 * core phases through FromXFExternalObject. Construction also links this wrapper and the core list
 * to each other.
 */
using Infragistics.Collections;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// The phases of a responsive state; reads wrap core items and writes unwrap them.
    /// </summary>
    public class ResponsivePhasesCollection : ObservableCollectionWrapper<ResponsivePhase>, IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.ResponsivePhasesCollection _implementation;
        object IXFWidgetExternalObject.XFInternalObject { get { return this.Implementation; } }

        static ResponsivePhasesCollection()
        {
            DataGridXFExternalObjectRegistration.Init();
        }

        public ResponsivePhasesCollection()
            : this(new Infragistics.Controls.Grid.Implementation.ResponsivePhasesCollection()) { }

        /// <summary>
        /// The two conversion lambdas use only their argument and never this, so they work even
        /// though the base constructor runs before _implementation is assigned.
        /// </summary>
        internal ResponsivePhasesCollection(Infragistics.Controls.Grid.Implementation.ResponsivePhasesCollection impl)
            : base(new AdapterNotifyCollection<ResponsivePhase, Infragistics.Controls.Grid.Implementation.ResponsivePhase>(impl, item => (ResponsivePhase)item.ToXFExternalObject(), item => (Infragistics.Controls.Grid.Implementation.ResponsivePhase)item.FromXFExternalObject()))
        {
            _implementation = impl;
            _implementation.XfExternalObject = this;
        }

        internal Infragistics.Controls.Grid.Implementation.ResponsivePhasesCollection Implementation
        {
            get { return _implementation; }
        }
    }
}

/*
 * Wraps a core responsive phase so Xamarin.Forms code can reach the column property setters that
 * one phase applies. Either constructor links the pair both ways: the wrapper keeps the core
 * object in _implementation, and the core object keeps the wrapper in XfExternalObject.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// One step of a responsive state: the column property changes applied together.
    /// </summary>
    public class ResponsivePhase : IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.ResponsivePhase _implementation;
        object IXFWidgetExternalObject.XFInternalObject { get { return this.Implementation; } }

        static ResponsivePhase()
        {
            DataGridXFExternalObjectRegistration.Init();
        }

        public ResponsivePhase()
            : this(new Infragistics.Controls.Grid.Implementation.ResponsivePhase()) { }

        internal ResponsivePhase(Infragistics.Controls.Grid.Implementation.ResponsivePhase impl)
        {
            _implementation = impl;
            _implementation.XfExternalObject = this;
        }

        internal Infragistics.Controls.Grid.Implementation.ResponsivePhase Implementation
        {
            get { return _implementation; }
        }

        public ColumnPropertySettersCollection PropertySetters
        {
            // The cast assumes ToXFExternalObject turns the core setters collection into a
            // ColumnPropertySettersCollection; any other result throws InvalidCastException when
            // the property is read.
            get { return (ColumnPropertySettersCollection)this.Implementation.PropertySetters.ToXFExternalObject(); }
        }
    }
}

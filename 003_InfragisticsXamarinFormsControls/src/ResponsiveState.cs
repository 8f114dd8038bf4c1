using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// A named set of column changes the grid applies while its width lies between MinimumWidth
    /// and MaximumWidth (or when SetActiveResponsiveState names it), in the order of its phases.
    /// </summary>
    public class ResponsiveState : IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.ResponsiveState _implementation;
        object IXFWidgetExternalObject.XFInternalObject { get { return this.Implementation; } }

        static ResponsiveState()
        {
            DataGridXFExternalObjectRegistration.Init();
        }

        public ResponsiveState()
            : this(new Infragistics.Controls.Grid.Implementation.ResponsiveState()) { }

        internal ResponsiveState(Infragistics.Controls.Grid.Implementation.ResponsiveState impl)
        {
            _implementation = impl;
            _implementation.XfExternalObject = this;
        }

        internal Infragistics.Controls.Grid.Implementation.ResponsiveState Implementation
        {
            get { return _implementation; }
        }

        public string Name
        {
            get { return this.Implementation.Name; }
            set { this.Implementation.Name = value; }
        }

        public double MinimumWidth
        {
            get { return this.Implementation.MinimumWidth; }
            set { this.Implementation.MinimumWidth = value; }
        }

        public double MaximumWidth
        {
            get { return this.Implementation.MaximumWidth; }
            set { this.Implementation.MaximumWidth = value; }
        }

        /// <summary>The phases, applied one after the other.</summary>
        public ResponsivePhasesCollection Phases
        {
            get { return (ResponsivePhasesCollection)this.Implementation.Phases.ToXFExternalObject(); }
        }
    }
}

/*
 * Groups the phase settings the grid animates for cell activation, cell data loading and row
 * selection. Each property converts between the public GridAnimationPhaseSettings wrapper and the
 * implementation phase type through WidgetUtilities. Getters use ToXFExternalObject and setters
 * use FromXFExternalObject, and the results are stored only on the wrapped object. Change
 * notification uses the same local-delegate pattern as the phase settings class.
 */
using Infragistics.Controls.Grid.Implementation;
using System.ComponentModel;
namespace Infragistics.XamarinForms.Controls.Grids
{
    public  class GridAnimationSettings : INotifyPropertyChanged, Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.GridAnimationSettings _implementation;
        
        public GridAnimationSettings()
            : this(new Infragistics.Controls.Grid.Implementation.GridAnimationSettings())
        {
            
        }
    
        internal GridAnimationSettings(Infragistics.Controls.Grid.Implementation.GridAnimationSettings impl)
        {
            _implementation = impl;
            // Back-reference from the wrapped settings to this wrapper; a null impl throws here.
            _implementation.XfExternalObject = this;
        }
        static GridAnimationSettings()
        {
            DataGridXFExternalObjectRegistration.Init();
        }
/// <summary>
/// The conversion runs on every read rather than being cached. A result of any other type makes the
/// cast throw InvalidCastException.
/// </summary>
public  GridAnimationPhaseSettings CellActivationMainPhase{
get
{
 return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.CellActivationMainPhase);
}
set
{
 // The given wrapper is unwrapped before storing. The cast requires the unwrapped object to be the
 // implementation phase type, otherwise it throws InvalidCastException.
 Implementation.CellActivationMainPhase= (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings) Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value);
}
}
public  GridAnimationPhaseSettings CellDataLoadedMainPhase{
get
{
 return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.CellDataLoadedMainPhase);
}
set
{
 Implementation.CellDataLoadedMainPhase= (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings) Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value);
}
}

        internal Infragistics.Controls.Grid.Implementation.GridAnimationSettings Implementation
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
        
public  GridAnimationPhaseSettings RowSelectionMainPhase{
get
{
 return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.RowSelectionMainPhase);
}
set
{
 Implementation.RowSelectionMainPhase= (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings) Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value);
}
}

        /// <summary>
        /// Subscribers to this wrapper's PropertyChanged event, held apart from the wrapped object.
        /// </summary>
        private PropertyChangedEventHandler _propertyChanged;
        
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The local copy guards against a handler being removed between the null check and the
            // invocation.
            PropertyChangedEventHandler handler = _propertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Adding a handler twice makes it run twice; removing an absent handler is a no-op.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
    }
}

/*
 * Collects the animation phase settings for seven column operations: adding, exchanging, hiding,
 * moving, property updating, resizing and showing. Each operation has a main phase, and some add a
 * pre, post or cleanup phase. All twelve properties follow one pattern. The getter converts the
 * inner phase to a GridAnimationPhaseSettings wrapper with WidgetUtilities.ToXFExternalObject, and
 * the setter unwraps the given wrapper with FromXFExternalObject before storing it on the wrapped
 * implementation object. The class keeps no copies of the phases, only the implementation
 * reference and its PropertyChanged subscribers.
 */
using Infragistics.Controls.Grid.Implementation;
using System.ComponentModel;
namespace Infragistics.XamarinForms.Controls.Grids
{
    public  class GridColumnAnimationSettings : INotifyPropertyChanged, Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.GridColumnAnimationSettings _implementation;
        
        public GridColumnAnimationSettings()
            : this(new Infragistics.Controls.Grid.Implementation.GridColumnAnimationSettings())
        {
            
        }
    
        internal GridColumnAnimationSettings(Infragistics.Controls.Grid.Implementation.GridColumnAnimationSettings impl)
        {
            _implementation = impl;
            // Back-reference from the wrapped settings to this wrapper; a null impl throws here.
            _implementation.XfExternalObject = this;
        }
        static GridColumnAnimationSettings()
        {
            DataGridXFExternalObjectRegistration.Init();
        }
public  GridAnimationPhaseSettings ColumnAddingMainPhase{
get
{
 // A new conversion runs on each read. A result that is not a GridAnimationPhaseSettings makes the
 // cast throw InvalidCastException.
 return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.ColumnAddingMainPhase);
}
set
{
 // The cast after unwrapping throws InvalidCastException if FromXFExternalObject yields anything
 // but the implementation phase type.
 Implementation.ColumnAddingMainPhase= (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings) Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value);
}
}
/// <summary>
/// Adding has two phases, pre and main, each stored in its own property on the wrapped object.
/// </summary>
public  GridAnimationPhaseSettings ColumnAddingPrePhase{
get
{
 return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.ColumnAddingPrePhase);
}
set
{
 Implementation.ColumnAddingPrePhase= (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings) Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value);
}
}
/// <summary>
/// Exchanging pairs this cleanup phase with its main phase below, as two separate inner properties.
/// </summary>
public  GridAnimationPhaseSettings ColumnExchangingCleanupPhase{
get
{
 return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.ColumnExchangingCleanupPhase);
}
set
{
 Implementation.ColumnExchangingCleanupPhase= (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings) Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value);
}
}
public  GridAnimationPhaseSettings ColumnExchangingMainPhase{
get
{
 return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.ColumnExchangingMainPhase);
}
set
{
 Implementation.ColumnExchangingMainPhase= (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings) Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value);
}
}
public  GridAnimationPhaseSettings ColumnHidingMainPhase{
get
{
 return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.ColumnHidingMainPhase);
}
set
{
 Implementation.ColumnHidingMainPhase= (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings) Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value);
}
}
/// <summary>
/// Hiding pairs this post phase with the main phase above.
/// </summary>
public  GridAnimationPhaseSettings ColumnHidingPostPhase{
get
{
 return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.ColumnHidingPostPhase);
}
set
{
 Implementation.ColumnHidingPostPhase= (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings) Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value);
}
}
public  GridAnimationPhaseSettings ColumnMovingMainPhase{
get
{
 return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.ColumnMovingMainPhase);
}
set
{
 Implementation.ColumnMovingMainPhase= (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings) Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value);
}
}
/// <summary>
/// Moving has a pre phase alongside its main phase.
/// </summary>
public  GridAnimationPhaseSettings ColumnMovingPrePhase{
get
{
 return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.ColumnMovingPrePhase);
}
set
{
 Implementation.ColumnMovingPrePhase= (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings) Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value);
}
}
/// <summary>
/// Property updating has only a main phase here.
/// </summary>
public  GridAnimationPhaseSettings ColumnPropertyUpdatingMainPhase{
get
{
 return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.ColumnPropertyUpdatingMainPhase);
}
set
{
 Implementation.ColumnPropertyUpdatingMainPhase= (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings) Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value);
}
}
/// <summary>
/// Resizing also has only a main phase.
/// </summary>
public  GridAnimationPhaseSettings ColumnResizingMainPhase{
get
{
 return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.ColumnResizingMainPhase);
}
set
{
 Implementation.ColumnResizingMainPhase= (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings) Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value);
}
}
public  GridAnimationPhaseSettings ColumnShowingMainPhase{
get
{
 return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.ColumnShowingMainPhase);
}
set
{
 Implementation.ColumnShowingMainPhase= (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings) Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value);
}
}
/// <summary>
/// Showing has a pre phase alongside its main phase.
/// </summary>
public  GridAnimationPhaseSettings ColumnShowingPrePhase{
get
{
 return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.ColumnShowingPrePhase);
}
set
{
 Implementation.ColumnShowingPrePhase= (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings) Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value);
}
}

        internal Infragistics.Controls.Grid.Implementation.GridColumnAnimationSettings Implementation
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
        

        /// <summary>
        /// Backing delegate for the explicit PropertyChanged accessors, held on the wrapper rather
        /// than the wrapped object.
        /// </summary>
        private PropertyChangedEventHandler _propertyChanged;
        
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copied to a local so that a concurrent unsubscribe between the check and the call
            // cannot leave a null delegate being invoked.
            PropertyChangedEventHandler handler = _propertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Subscribing the same handler twice makes it run twice; removing an absent handler does
        /// nothing.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
    }
}

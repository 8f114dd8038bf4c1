/*
 * Holds the timing of one animation phase: durations, an initial hold, a per-item delay, an easing
 * type and whether items finish together. Every property passes through to a wrapped
 * implementation object, which stores the values. This class keeps only that reference and its own
 * list of PropertyChanged subscribers. The grid and column animation settings wrappers return and
 * accept instances of this class for each of their phases.
 */
using Infragistics.Controls.Grid.Implementation;
using System.ComponentModel;
namespace Infragistics.XamarinForms.Controls.Grids
{
    public  class GridAnimationPhaseSettings : INotifyPropertyChanged, Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings _implementation;
        
        public GridAnimationPhaseSettings()
            : this(new Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings())
        {
            
        }
    
        internal GridAnimationPhaseSettings(Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings impl)
        {
            _implementation = impl;
            // Links the wrapped settings back to this wrapper; a null impl throws
            // NullReferenceException here.
            _implementation.XfExternalObject = this;
        }
        static GridAnimationPhaseSettings()
        {
            DataGridXFExternalObjectRegistration.Init();
        }
/// <summary>
/// No range check happens here, so a negative or zero millisecond value reaches the wrapped object
/// as given.
/// </summary>
public  int DesiredSubItemDurationMilliseconds{
get
{
 return Implementation.DesiredSubItemDurationMilliseconds;
}
set
{
 Implementation.DesiredSubItemDurationMilliseconds= value;
}
}
public  int DurationMilliseconds{
get
{
 return Implementation.DurationMilliseconds;
}
set
{
 Implementation.DurationMilliseconds= value;
}
}
public  GridEasingFunctionType EasingFunctionType{
get
{
 return Implementation.EasingFunctionType;
}
set
{
 Implementation.EasingFunctionType= value;
}
}
public  int HoldInitialMilliseconds{
get
{
 return Implementation.HoldInitialMilliseconds;
}
set
{
 Implementation.HoldInitialMilliseconds= value;
}
}

        internal Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings Implementation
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
        
public  int PerItemDelayMilliseconds{
get
{
 return Implementation.PerItemDelayMilliseconds;
}
set
{
 Implementation.PerItemDelayMilliseconds= value;
}
}
/// <summary>
/// Passed straight through, so the wrapped object alone holds the flag.
/// </summary>
public  bool ShouldItemsFinishSimultaneously{
get
{
 return Implementation.ShouldItemsFinishSimultaneously;
}
set
{
 Implementation.ShouldItemsFinishSimultaneously= value;
}
}
public  int SubItemDurationMilliseconds{
get
{
 return Implementation.SubItemDurationMilliseconds;
}
set
{
 Implementation.SubItemDurationMilliseconds= value;
}
}

        /// <summary>
        /// Backing delegate for the explicit PropertyChanged accessors. Subscribers are kept on
        /// this wrapper, not on the wrapped object.
        /// </summary>
        private PropertyChangedEventHandler _propertyChanged;
        
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied into a local first, so a handler removed on another thread
            // between the null check and the call cannot make the call hit null.
            PropertyChangedEventHandler handler = _propertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The custom accessors only combine or remove delegates on the local field. Adding the
        /// same handler twice makes it run twice, and removing one that was never added does
        /// nothing.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
    }
}

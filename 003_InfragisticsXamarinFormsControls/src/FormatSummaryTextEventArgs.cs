/*
 * Wraps a grid implementation object that carries summary formatting data. It exposes that
 * object's display name, property path and raw summary result as read-only values, and its two
 * formatted strings as read-write values. Every property reads or writes straight through to the
 * wrapped object, so the only state this class holds is the reference.
 */
using Infragistics.Controls.Grid.Implementation;
namespace Infragistics.XamarinForms.Controls.Grids
{
    public  class FormatSummaryTextEventArgs : Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.FormatSummaryTextEventArgs _implementation;
        
        public FormatSummaryTextEventArgs()
            : this(new Infragistics.Controls.Grid.Implementation.FormatSummaryTextEventArgs())
        {
            
        }
    
        internal FormatSummaryTextEventArgs(Infragistics.Controls.Grid.Implementation.FormatSummaryTextEventArgs impl)
        {
            _implementation = impl;
            // Stores a back-reference from the wrapped object to this wrapper. A null impl makes
            // this line throw NullReferenceException.
            _implementation.XfExternalObject = this;
        }
        static FormatSummaryTextEventArgs()
        {
            // The static constructor runs once, before the first instance is created or a static
            // member is used, so the registration Init call precedes every wrapper of this type.
            DataGridXFExternalObjectRegistration.Init();
        }
public  string DisplayName{
get
{
 return Implementation.DisplayName;
}
}
/// <summary>
/// The string is passed on unchecked, including null or empty values.
/// </summary>
public  string FormattedResult{
get
{
 return Implementation.FormattedResult;
}
set
{
 Implementation.FormattedResult= value;
}
}
public  string FormattedText{
get
{
 return Implementation.FormattedText;
}
set
{
 Implementation.FormattedText= value;
}
}

        internal Infragistics.Controls.Grid.Implementation.FormatSummaryTextEventArgs Implementation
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
        
public  string PropertyPath{
get
{
 return Implementation.PropertyPath;
}
}
public  object SummaryResult{
get
{
 return Implementation.SummaryResult;
}
}
    }
}

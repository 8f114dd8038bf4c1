/*
 * Wraps an implementation-side arguments object so that grid handlers can read the grouped
 * property path and value and replace the group text. Every property reads or writes straight
 * through to that object, and the wrapper keeps no copy of its own. The static constructor runs
 * the registration before the type is first used.
 */
namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// Arguments for formatting a group row's text: the grouped property and value, and the text
    /// a handler may replace.
    /// </summary>
    public class FormatGroupTextEventArgs : Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.FormatGroupTextEventArgs _implementation;

        public FormatGroupTextEventArgs()
            : this(new Infragistics.Controls.Grid.Implementation.FormatGroupTextEventArgs())
        {
        }

        internal FormatGroupTextEventArgs(Infragistics.Controls.Grid.Implementation.FormatGroupTextEventArgs impl)
        {
            _implementation = impl;
            // Points the inner object back at this wrapper; wrapping the same object twice leaves
            // it pointing at the newest wrapper.
            _implementation.XfExternalObject = this;
        }

        static FormatGroupTextEventArgs()
        {
            DataGridXFExternalObjectRegistration.Init();
        }

        public string FormattedText
        {
            get { return Implementation.FormattedText; }
            set { Implementation.FormattedText = value; }
        }

        internal Infragistics.Controls.Grid.Implementation.FormatGroupTextEventArgs Implementation
        {
            get { return _implementation; }
        }

        object Infragistics.Portable.Runtime.IXFWidgetExternalObject.XFInternalObject
        {
            get { return Implementation; }
        }

        public string PropertyPath
        {
            get { return Implementation.PropertyPath; }
        }

        public object Value
        {
            get { return Implementation.Value; }
        }
    }
}

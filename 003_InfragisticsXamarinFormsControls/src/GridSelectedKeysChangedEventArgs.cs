/*
 * Wraps the implementation's selected-keys-changed event arguments. AddedKeys and RemovedKeys
 * convert the implementation key collections through WidgetUtilities.ToXFExternalObject each time
 * they are read, and cast the result to GridSelectedKeysCollection. The constructor and
 * XFInternalObject link the wrapper and its implementation in both directions.
 */
using System;
using Infragistics.Controls.Grid.Implementation;
using INF = Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Grids
{
    public class GridSelectedKeysChangedEventArgs : EventArgs, INF.IXFWidgetExternalObject
    {
        public GridSelectedKeysChangedEventArgs()
            : this( new Infragistics.Controls.Grid.Implementation.GridSelectedKeysChangedEventArgs() )
        {
        }

        static GridSelectedKeysChangedEventArgs()
        {
            DataGridXFExternalObjectRegistration.Init();
        }

        internal GridSelectedKeysChangedEventArgs( Infragistics.Controls.Grid.Implementation.GridSelectedKeysChangedEventArgs impl )
        {
            _implementation = impl;
            _implementation.XfExternalObject = this;
        }

        /// <summary>
        /// Converts on every access rather than caching a wrapper. If the converter yields
        /// something other than a GridSelectedKeysCollection, the cast throws InvalidCastException.
        /// </summary>
        public GridSelectedKeysCollection AddedKeys
        {
            get 
            {
                return (GridSelectedKeysCollection)INF.WidgetUtilities.ToXFExternalObject( Implementation.AddedKeys );
            }
        }

        internal Infragistics.Controls.Grid.Implementation.GridSelectedKeysChangedEventArgs Implementation
        {
            get { return _implementation; }
        }

        /// <summary>
        /// Converts in the same way as AddedKeys, but for the keys that left the selection.
        /// </summary>
        public GridSelectedKeysCollection RemovedKeys
        {
            get 
            {
                return (GridSelectedKeysCollection)INF.WidgetUtilities.ToXFExternalObject( this.Implementation.RemovedKeys );
            }
        }

        internal readonly Infragistics.Controls.Grid.Implementation.GridSelectedKeysChangedEventArgs _implementation;

        object INF.IXFWidgetExternalObject.XFInternalObject
        {
            get
            {
                return Implementation;
            }
        }
    }
}

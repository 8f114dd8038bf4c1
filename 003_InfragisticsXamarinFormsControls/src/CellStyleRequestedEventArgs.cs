/*
 * Wraps an implementation-layer cell-style-request event-argument object so Xamarin.Forms code can
 * read and change it. Every property reads or writes straight through to the wrapped object, so
 * the wrapper keeps no values of its own. The public constructor creates a new implementation
 * object, while the internal one adopts an existing one, and both go through the same linking
 * step.
 */
using System;
using Infragistics.Controls.Grid;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
	public class CellStyleRequestedEventArgs : EventArgs, IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.CellStyleRequestedEventArgs _implementation;
		object IXFWidgetExternalObject.XFInternalObject { get { return this.Implementation; } }

        /// <summary>
        /// A static constructor runs once, before the first instance is created or any static
        /// member is used, so the registration call has happened before any wrapper exists.
        /// </summary>
        static CellStyleRequestedEventArgs()
        {
         	DataGridXFExternalObjectRegistration.Init();
        }

		public CellStyleRequestedEventArgs()
			: this( new Infragistics.Controls.Grid.Implementation.CellStyleRequestedEventArgs() ) { }

		internal CellStyleRequestedEventArgs( Infragistics.Controls.Grid.Implementation.CellStyleRequestedEventArgs impl )
		{
			_implementation = impl;
			// Links the implementation back to this wrapper; when an existing implementation is
			// adopted, this replaces whatever wrapper it pointed to before.
			_implementation.XfExternalObject = this;
		}

		internal Infragistics.Controls.Grid.Implementation.CellStyleRequestedEventArgs Implementation
		{
			get
			{
				return _implementation;
			}
		}

		#region ResolvedValue
		/// <summary>
		/// Gets/sets the value of the ResolvedValue property of the CellStyleRequestedEventArgs.
		/// </summary>
		public Object ResolvedValue
		{
			get
			{
				// The value is passed through as a plain object with no wrapper conversion, unlike
				// wrapped grid types elsewhere.
				return this.Implementation.ResolvedValue;
			}
			set
			{
				this.Implementation.ResolvedValue = value;
			}
		}



		#endregion // ResolvedValue

		#region RowNumber
		/// <summary>
		/// Gets/sets the value of the RowNumber property of the CellStyleRequestedEventArgs.
		/// </summary>
		public  int RowNumber
		{
			get
			{
				return this.Implementation.RowNumber;
			}
			set
			{
				this.Implementation.RowNumber = value;
			}
		}



		#endregion // RowNumber

		#region StyleKey
		/// <summary>
		/// Gets/sets the value of the StyleKey property of the CellStyleRequestedEventArgs.
		/// </summary>
		public  String StyleKey
		{
			get
			{
				return this.Implementation.StyleKey;
			}
			set
			{
				this.Implementation.StyleKey = value;
			}
		}



		#endregion // StyleKey
	}
}

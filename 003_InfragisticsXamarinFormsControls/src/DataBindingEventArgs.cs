using System;
using Infragistics.Controls.Grid;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
	/// <summary>
	/// Event data for binding a cell value; a value set here is written straight into the core
	/// arguments.
	/// </summary>
	public class DataBindingEventArgs : EventArgs, IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.DataBindingEventArgs _implementation;
		object IXFWidgetExternalObject.XFInternalObject { get { return this.Implementation; } }

        static DataBindingEventArgs()
        {
         	DataGridXFExternalObjectRegistration.Init();
        }

		public DataBindingEventArgs()
			: this( new Infragistics.Controls.Grid.Implementation.DataBindingEventArgs() ) { }

		/// <summary>
		/// The back reference makes the core arguments convert to this wrapper each time the event
		/// is raised.
		/// </summary>
		internal DataBindingEventArgs( Infragistics.Controls.Grid.Implementation.DataBindingEventArgs impl )
		{
			_implementation = impl;
			_implementation.XfExternalObject = this;
		}

		internal Infragistics.Controls.Grid.Implementation.DataBindingEventArgs Implementation
		{
			get
			{
				return _implementation;
			}
		}

		#region CellInfo
		/// <summary>
		/// Gets the value of the CellInfo property of the DataBindingEventArgs.
		/// </summary>
		public  CellInfo CellInfo
		{
			get
			{
				// Converts the core cell info to its wrapper on each read; a null core value is
				// not guarded.
				return (CellInfo)this.Implementation.CellInfo.ToXFExternalObject();
			}
		}



		#endregion // CellInfo

		#region ResolvedValue
		/// <summary>
		/// Gets/sets the value of the ResolvedValue property of the DataBindingEventArgs.
		/// </summary>
		public Object ResolvedValue
		{
			get
			{
				return this.Implementation.ResolvedValue;
			}
			set
			{
				this.Implementation.ResolvedValue = value;
			}
		}



		#endregion // ResolvedValue

		#region RowObject
		/// <summary>
		/// Gets/sets the value of the RowObject property of the DataBindingEventArgs.
		/// </summary>
		public  Object RowObject
		{
			get
			{
				return this.Implementation.RowObject;
			}
			set
			{
				this.Implementation.RowObject = value;
			}
		}



		#endregion // RowObject
	}
}

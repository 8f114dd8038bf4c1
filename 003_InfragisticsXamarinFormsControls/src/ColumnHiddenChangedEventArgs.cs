/*
 * Gives a read-only view of the data for a column's hidden state changing. Unlike the other
 * event-argument wrappers here, it does not derive from EventArgs. Both properties only read from
 * the wrapped implementation object.
 */
using Infragistics.Controls.Grid;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
	public class ColumnHiddenChangedEventArgs : IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.ColumnHiddenChangedEventArgs _implementation;
		object IXFWidgetExternalObject.XFInternalObject { get { return this.Implementation; } }

        static ColumnHiddenChangedEventArgs()
        {
         	DataGridXFExternalObjectRegistration.Init();
        }

		public ColumnHiddenChangedEventArgs()
			: this( new Infragistics.Controls.Grid.Implementation.ColumnHiddenChangedEventArgs() ) { }

		/// <summary>
		/// Both constructors end here; storing this wrapper on the implementation ties the pair
		/// together.
		/// </summary>
		internal ColumnHiddenChangedEventArgs( Infragistics.Controls.Grid.Implementation.ColumnHiddenChangedEventArgs impl )
		{
			_implementation = impl;
			_implementation.XfExternalObject = this;
		}

		internal Infragistics.Controls.Grid.Implementation.ColumnHiddenChangedEventArgs Implementation
		{
			get
			{
				return _implementation;
			}
		}

		#region Column
		/// <summary>
		/// Gets the value of the Column property of the ColumnHiddenChangedEventArgs.
		/// </summary>
		public  Column Column
		{
			get
			{
				// Each read converts the implementation's column again with ToXFExternalObject and
				// casts the result. A result that is not a Column throws InvalidCastException.
				return (Column)this.Implementation.Column.ToXFExternalObject();
			}
		}



		#endregion // Column

		#region IsHidden
		/// <summary>
		/// Gets the value of the IsHidden property of the ColumnHiddenChangedEventArgs.
		/// </summary>
		public  bool IsHidden
		{
			get
			{
				return this.Implementation.IsHidden;
			}
		}



		#endregion // IsHidden
	}
}

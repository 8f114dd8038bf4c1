using Infragistics.Controls.Grid;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
	/// <summary>
	/// Wraps a core cell range given by start and end row and column numbers; every property reads
	/// and writes the core object directly.
	/// </summary>
	public class CellRange : IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.CellRange _implementation;
		object IXFWidgetExternalObject.XFInternalObject { get { return this.Implementation; } }

        static CellRange()
        {
         	DataGridXFExternalObjectRegistration.Init();
        }

		public CellRange()
			: this( new Infragistics.Controls.Grid.Implementation.CellRange() ) { }

		/// <summary>
		/// Stores the core range and sets its back reference, so conversions of this core object
		/// return this wrapper.
		/// </summary>
		internal CellRange( Infragistics.Controls.Grid.Implementation.CellRange impl )
		{
			_implementation = impl;
			_implementation.XfExternalObject = this;
		}

		internal Infragistics.Controls.Grid.Implementation.CellRange Implementation
		{
			get
			{
				return _implementation;
			}
		}

		#region EndColumn
		/// <summary>
		/// Gets/sets the value of the EndColumn property of the CellRange.
		/// </summary>
		public  int EndColumn
		{
			get
			{
				return this.Implementation.EndColumn;
			}
			set
			{
				this.Implementation.EndColumn = value;
			}
		}



		#endregion // EndColumn

		#region EndRow
		/// <summary>
		/// Gets/sets the value of the EndRow property of the CellRange.
		/// </summary>
		public  int EndRow
		{
			get
			{
				return this.Implementation.EndRow;
			}
			set
			{
				this.Implementation.EndRow = value;
			}
		}



		#endregion // EndRow

		#region StartColumn
		/// <summary>
		/// Gets/sets the value of the StartColumn property of the CellRange.
		/// </summary>
		public  int StartColumn
		{
			get
			{
				return this.Implementation.StartColumn;
			}
			set
			{
				this.Implementation.StartColumn = value;
			}
		}



		#endregion // StartColumn

		#region StartRow
		/// <summary>
		/// Gets/sets the value of the StartRow property of the CellRange.
		/// </summary>
		public  int StartRow
		{
			get
			{
				return this.Implementation.StartRow;
			}
			set
			{
				this.Implementation.StartRow = value;
			}
		}



		#endregion // StartRow
	}
}

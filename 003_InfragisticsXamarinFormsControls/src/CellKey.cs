using System;
using Infragistics.Controls.Grid;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
	/// <summary>
	/// Wraps a core cell key so app code can name a cell by its column unique key and the row's
	/// primary key or item. Each core object points back at one wrapper through XfExternalObject.
	/// </summary>
	public class CellKey : IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.CellKey _implementation;
		object IXFWidgetExternalObject.XFInternalObject { get { return this.Implementation; } }

        /// <summary>
        /// Runs the shared wrapper registration before any instance exists, so the
        /// ToXFExternalObject and FromXFExternalObject conversions used below can find this type.
        /// </summary>
        static CellKey()
        {
         	DataGridXFExternalObjectRegistration.Init();
        }

		public CellKey()
			: this( new Infragistics.Controls.Grid.Implementation.CellKey() ) { }

		/// <summary>
		/// Links both ways: the core object is stored here and told which wrapper stands for it, so
		/// converting it later returns this instance rather than a new one.
		/// </summary>
		internal CellKey( Infragistics.Controls.Grid.Implementation.CellKey impl )
		{
			_implementation = impl;
			_implementation.XfExternalObject = this;
		}

		internal Infragistics.Controls.Grid.Implementation.CellKey Implementation
		{
			get
			{
				return _implementation;
			}
		}

		#region ColumnUniqueKey
		/// <summary>
		/// Gets/sets the value of the ColumnUniqueKey property of the CellKey.
		/// </summary>
		public String ColumnUniqueKey
		{
			get
			{
				return this.Implementation.ColumnUniqueKey;
			}
			set
			{
				this.Implementation.ColumnUniqueKey = value;
			}
		}



		#endregion // ColumnUniqueKey

		#region PrimaryKey
		/// <summary>
		/// Gets/sets the value of the PrimaryKey property of the CellKey.
		/// </summary>
		public  PrimaryKeyValue PrimaryKey
		{
			get
			{
				// Converts the core key to its wrapper on every read; a null core value is not
				// guarded here.
				return (PrimaryKeyValue)this.Implementation.PrimaryKey.ToXFExternalObject();
			}
			set
			{
				// Unwraps the given value to the core key type before storing it; a null value is
				// not guarded here.
				this.Implementation.PrimaryKey = (Infragistics.Controls.Grid.PrimaryKeyValue)value.FromXFExternalObject();
			}
		}



		#endregion // PrimaryKey

		#region ResolvedColumn
		/// <summary>
		/// Gets the value of the ResolvedColumn property of the CellKey.
		/// </summary>
		public  Column ResolvedColumn
		{
			get
			{
				return (Column)this.Implementation.ResolvedColumn.ToXFExternalObject();
			}
		}



		#endregion // ResolvedColumn

		#region RowItem
		/// <summary>
		/// Gets/sets the value of the RowItem property of the CellKey.
		/// </summary>
		public Object RowItem
		{
			get
			{
				return this.Implementation.RowItem;
			}
			set
			{
				this.Implementation.RowItem = value;
			}
		}



		#endregion // RowItem
	}
}

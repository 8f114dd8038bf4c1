/*
 * Wraps an implementation sort description made of a property path and a sort direction. Each
 * public constructor builds a matching implementation object, and the internal constructor links
 * it to this wrapper. ColumnGroupDescription derives from this class and passes its own
 * implementation object through the internal constructor. Equality and hashing both defer to the
 * wrapped object, so the wrapper works as a key in hashed collections exactly as the
 * implementation does.
 */
using System;
using Infragistics.Controls.Grid;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.XamarinForms.Controls.Grids
{
	public class ColumnSortDescription : IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.ColumnSortDescription _implementation;
		object IXFWidgetExternalObject.XFInternalObject { get { return this.Implementation; } }

        static ColumnSortDescription()
        {
         	DataGridXFExternalObjectRegistration.Init();
        }

		public ColumnSortDescription()
			: this( new Infragistics.Controls.Grid.Implementation.ColumnSortDescription() ) { }

		public ColumnSortDescription( string propertyPath )
			: this( new Infragistics.Controls.Grid.Implementation.ColumnSortDescription( propertyPath ) ) { }

		public ColumnSortDescription( string propertyPath, Infragistics.Core.Controls.DataSource.ListSortDirection direction )
			: this( new Infragistics.Controls.Grid.Implementation.ColumnSortDescription( propertyPath, direction ) ) { }

		/// <summary>
		/// Subclasses reach the shared _implementation field through this constructor.
		/// ColumnGroupDescription later casts the field back to its own implementation type.
		/// </summary>
		internal ColumnSortDescription( Infragistics.Controls.Grid.Implementation.ColumnSortDescription impl )
		{
			_implementation = impl;
			_implementation.XfExternalObject = this;
		}

		internal Infragistics.Controls.Grid.Implementation.ColumnSortDescription Implementation
		{
			get
			{
				return _implementation;
			}
		}

		#region PropertyPath
		/// <summary>
		/// Gets/sets the value of the PropertyPath property of the ColumnSortDescription.
		/// </summary>
		public  String PropertyPath
		{
			get
			{
				return this.Implementation.PropertyPath;
			}
			set
			{
				this.Implementation.PropertyPath = value;
			}
		}



		#endregion // PropertyPath

		#region SortDirection
		/// <summary>
		/// Gets/sets the value of the SortDirection property of the ColumnSortDescription.
		/// </summary>
		public  ListSortDirection SortDirection
		{
			get
			{
				return this.Implementation.SortDirection;
			}
			set
			{
				this.Implementation.SortDirection = value;
			}
		}



		#endregion // SortDirection
		/// <summary>
		/// Two different wrappers count as equal when their implementation objects are equal. A
		/// ColumnGroupDescription passes the type test too. A null argument fails the is check and
		/// gives false.
		/// </summary>
		public override bool Equals( object other )
		{
			return other is ColumnSortDescription && ((ColumnSortDescription)other).Implementation.Equals( this.Implementation );
		}

		/// <summary>
		/// Taking the hash from the same object that Equals compares keeps equal descriptions
		/// hashing alike.
		/// </summary>
		public override int GetHashCode()
		{
			return this.Implementation.GetHashCode();
		}
	}
}

/*
 * Presents the implementation-layer collection of sort descriptions as an observable collection of
 * ColumnSortDescription wrappers. The base class works through an adapter that converts each item
 * between wrapper and implementation form.
 */
using Infragistics.Controls.Grid;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.Collections;

namespace Infragistics.XamarinForms.Controls.Grids
{
	/// <summary>
	/// The element type is given as a string, which the compiler does not match against the
	/// adapter's item type below.
	/// </summary>
	[WidgetTreatAsCollectionAttribute("Infragistics.Controls.Grid.Implementation.ColumnSortDescription")]
	public class ColumnSortDescriptionCollection : ObservableCollectionWrapper<ColumnSortDescription>, IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.ColumnSortDescriptionCollection _implementation;
		object IXFWidgetExternalObject.XFInternalObject { get { return this.Implementation; } }

        static ColumnSortDescriptionCollection()
        {
         	DataGridXFExternalObjectRegistration.Init();
        }

		public ColumnSortDescriptionCollection()
			: this( new Infragistics.Controls.Grid.Implementation.ColumnSortDescriptionCollection() ) { }

		/// <summary>
		/// Outgoing items are converted with ToXFExternalObject and incoming ones with
		/// FromXFExternalObject. Both results are cast, so an item of the wrong kind throws
		/// InvalidCastException.
		/// </summary>
		internal ColumnSortDescriptionCollection( Infragistics.Controls.Grid.Implementation.ColumnSortDescriptionCollection impl )
            : base( new AdapterNotifyCollection<ColumnSortDescription, Infragistics.Controls.Grid.Implementation.ColumnSortDescription>( impl, item => (ColumnSortDescription)item.ToXFExternalObject(), item => (Infragistics.Controls.Grid.Implementation.ColumnSortDescription)item.FromXFExternalObject() ) )
		{
			_implementation = impl;
			_implementation.XfExternalObject = this;
		}

		internal Infragistics.Controls.Grid.Implementation.ColumnSortDescriptionCollection Implementation
		{
			get
			{
				return _implementation;
			}
		}
	}
}

/*
 * Presents the implementation-layer collection of summary descriptions as an observable collection
 * of ColumnSummaryDescription wrappers. An adapter passed to the base class converts items both
 * ways, so changes made through this class act on the implementation collection.
 */
using Infragistics.Controls.Grid;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.Collections;

namespace Infragistics.XamarinForms.Controls.Grids
{
	/// <summary>
	/// The implementation element type appears as a plain string here. The compiler does not check
	/// it against the adapter's generic argument.
	/// </summary>
	[WidgetTreatAsCollectionAttribute("Infragistics.Controls.Grid.Implementation.ColumnSummaryDescription")]
	public class ColumnSummaryDescriptionCollection : ObservableCollectionWrapper<ColumnSummaryDescription>, IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.ColumnSummaryDescriptionCollection _implementation;
		object IXFWidgetExternalObject.XFInternalObject { get { return this.Implementation; } }

        static ColumnSummaryDescriptionCollection()
        {
         	DataGridXFExternalObjectRegistration.Init();
        }

		public ColumnSummaryDescriptionCollection()
			: this( new Infragistics.Controls.Grid.Implementation.ColumnSummaryDescriptionCollection() ) { }

		/// <summary>
		/// Reading an item wraps it with ToXFExternalObject, and adding one unwraps it with
		/// FromXFExternalObject. Each is followed by a cast that throws on a mismatched type.
		/// </summary>
		internal ColumnSummaryDescriptionCollection( Infragistics.Controls.Grid.Implementation.ColumnSummaryDescriptionCollection impl )
            : base( new AdapterNotifyCollection<ColumnSummaryDescription, Infragistics.Controls.Grid.Implementation.ColumnSummaryDescription>( impl, item => (ColumnSummaryDescription)item.ToXFExternalObject(), item => (Infragistics.Controls.Grid.Implementation.ColumnSummaryDescription)item.FromXFExternalObject() ) )
		{
			_implementation = impl;
			_implementation.XfExternalObject = this;
		}

		internal Infragistics.Controls.Grid.Implementation.ColumnSummaryDescriptionCollection Implementation
		{
			get
			{
				return _implementation;
			}
		}
	}
}

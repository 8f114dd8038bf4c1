/*
 * Presents the implementation-layer collection of group descriptions as an observable collection
 * of ColumnGroupDescription wrappers. An adapter given to the base class converts items in both
 * directions, so adding or reading through this class works on the implementation's items.
 */
using Infragistics.Controls.Grid;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.Collections;

namespace Infragistics.XamarinForms.Controls.Grids
{
	/// <summary>
	/// The implementation item type is named here as a string, which the compiler does not check
	/// against the type the adapter below uses.
	/// </summary>
	[WidgetTreatAsCollectionAttribute("Infragistics.Controls.Grid.Implementation.ColumnGroupDescription")]
	public class ColumnGroupDescriptionCollection : ObservableCollectionWrapper<ColumnGroupDescription>, IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.ColumnGroupDescriptionCollection _implementation;
		object IXFWidgetExternalObject.XFInternalObject { get { return this.Implementation; } }

        static ColumnGroupDescriptionCollection()
        {
         	DataGridXFExternalObjectRegistration.Init();
        }

		public ColumnGroupDescriptionCollection()
			: this( new Infragistics.Controls.Grid.Implementation.ColumnGroupDescriptionCollection() ) { }

		/// <summary>
		/// Reads convert each implementation item with ToXFExternalObject, and writes convert back
		/// with FromXFExternalObject. Both results are cast, so a mismatched item throws.
		/// </summary>
		internal ColumnGroupDescriptionCollection( Infragistics.Controls.Grid.Implementation.ColumnGroupDescriptionCollection impl )
            : base( new AdapterNotifyCollection<ColumnGroupDescription, Infragistics.Controls.Grid.Implementation.ColumnGroupDescription>( impl, item => (ColumnGroupDescription)item.ToXFExternalObject(), item => (Infragistics.Controls.Grid.Implementation.ColumnGroupDescription)item.FromXFExternalObject() ) )
		{
			_implementation = impl;
			_implementation.XfExternalObject = this;
		}

		internal Infragistics.Controls.Grid.Implementation.ColumnGroupDescriptionCollection Implementation
		{
			get
			{
				return _implementation;
			}
		}
	}
}

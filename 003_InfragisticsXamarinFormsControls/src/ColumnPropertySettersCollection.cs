using Infragistics.Controls.Grid;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.Collections;

namespace Infragistics.XamarinForms.Controls.Grids
{
	/// <summary>
	/// Observable list of column property setters, converted between wrapper and core types by the
	/// adapter.
	/// </summary>
	public class ColumnPropertySettersCollection : ObservableCollectionWrapper<ColumnPropertySetter>, IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.ColumnPropertySettersCollection _implementation;
		object IXFWidgetExternalObject.XFInternalObject { get { return this.Implementation; } }

        static ColumnPropertySettersCollection()
        {
         	DataGridXFExternalObjectRegistration.Init();
        }

		public ColumnPropertySettersCollection()
			: this( new Infragistics.Controls.Grid.Implementation.ColumnPropertySettersCollection() ) { }

		/// <summary>
		/// The adapter keeps this list and the core list as one: reads wrap and writes unwrap each
		/// item.
		/// </summary>
		internal ColumnPropertySettersCollection( Infragistics.Controls.Grid.Implementation.ColumnPropertySettersCollection impl )
            : base( new AdapterNotifyCollection<ColumnPropertySetter, Infragistics.Controls.Grid.Implementation.ColumnPropertySetter>( impl, item => (ColumnPropertySetter)item.ToXFExternalObject(), item => (Infragistics.Controls.Grid.Implementation.ColumnPropertySetter)item.FromXFExternalObject() ) )
		{
			_implementation = impl;
			_implementation.XfExternalObject = this;
		}

		internal Infragistics.Controls.Grid.Implementation.ColumnPropertySettersCollection Implementation
		{
			get
			{
				return _implementation;
			}
		}
	}
}

/*
 * Presents the implementation-layer collection of column exchangers as an observable collection of
 * Xamarin.Forms ColumnExchanger wrappers. The base class sees the implementation collection
 * through an adapter that converts each item in both directions.
 */
using Infragistics.Controls.Grid;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.Collections;

namespace Infragistics.XamarinForms.Controls.Grids
{
	public class ColumnExchangersCollection : ObservableCollectionWrapper<ColumnExchanger>, IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.ColumnExchangersCollection _implementation;
		object IXFWidgetExternalObject.XFInternalObject { get { return this.Implementation; } }

        static ColumnExchangersCollection()
        {
         	DataGridXFExternalObjectRegistration.Init();
        }

		public ColumnExchangersCollection()
			: this( new Infragistics.Controls.Grid.Implementation.ColumnExchangersCollection() ) { }

		/// <summary>
		/// Items read from the implementation are turned into wrappers with ToXFExternalObject and
		/// cast, and items handed in from the Forms side are turned back with FromXFExternalObject.
		/// An item of the wrong type makes the cast throw.
		/// </summary>
		internal ColumnExchangersCollection( Infragistics.Controls.Grid.Implementation.ColumnExchangersCollection impl )
            : base( new AdapterNotifyCollection<ColumnExchanger, Infragistics.Controls.Grid.Implementation.ColumnExchanger>( impl, item => (ColumnExchanger)item.ToXFExternalObject(), item => (Infragistics.Controls.Grid.Implementation.ColumnExchanger)item.FromXFExternalObject() ) )
		{
			_implementation = impl;
			_implementation.XfExternalObject = this;
		}

		internal Infragistics.Controls.Grid.Implementation.ColumnExchangersCollection Implementation
		{
			get
			{
				return _implementation;
			}
		}
	}
}

using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// Implements an easy way to exchange columns.
    /// </summary>
    public class ColumnExchanger : ElementBase, Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
		#region Constructor

		/// <summary>
		/// Created once per wrapper and never replaced, so every public property reads and writes
		/// the same engine object.
		/// </summary>
		internal readonly Infragistics.Controls.Grid.Implementation.ColumnExchanger _implementation;

		/// <summary>
		/// Constructor
		/// </summary>
		public ColumnExchanger ( ) 
            : this( new Infragistics.Controls.Grid.Implementation.ColumnExchanger( ) )
		{
		}


		/// <summary>
        /// Initializes the column exchange
		/// </summary>
		/// <param name="column"><see cref="Column"/> to exchange.</param>
        /// <param name="targetIndex">New index for the column.</param>
        public ColumnExchanger( Column column, int targetIndex ) 
            :this( new Infragistics.Controls.Grid.Implementation.ColumnExchanger( ( Infragistics.Controls.Grid.Implementation.Column )Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject( column ), targetIndex ) )
        {
		}

        /// <summary>
		/// Constructor
		/// </summary>
		/// <param name="impl">The provider implementation.</param>
		internal ColumnExchanger(Infragistics.Controls.Grid.Implementation.ColumnExchanger impl)
		{
			_implementation = impl;
			// Registers this wrapper as the engine object's external counterpart, so the engine
			// can hand back this same instance when converting to the public type.
			_implementation.XfExternalObject = this;
		}
		#endregion //Constructor

		#region Static Constructor
		/// <summary>
		/// Runs before any instance is created or static member is used, so the wrapper/engine type
		/// mapping is in place before the first conversion between the two layers.
		/// </summary>
		static ColumnExchanger()
		{
			DataGridXFExternalObjectRegistration.Init();
		}
		#endregion // Static Constructor

		#region Properties

		#region Public

		#region Column
		/// <summary>
		/// Gets/sets the <see cref="Column"/> that will have its index changed.
		/// </summary>
		public Column Column
		{
			get
			{
				// Converts the engine column back to its public wrapper; the cast assumes the
				// mapped object is a Column.
				return (Column)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.Column);
			}
			set
			{
				// Unwraps the public column to its engine counterpart; the engine holds only the
				// unwrapped object, never the wrapper.
				Implementation.Column = (Infragistics.Controls.Grid.Implementation.Column)Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value);
			}
		}
		#endregion // Column

		#region Implementation
		/// <summary>
		/// Returns the provider implementation.
		/// </summary>
		internal Infragistics.Controls.Grid.Implementation.ColumnExchanger Implementation
		{
			get { return _implementation; }
		} 
		#endregion // Implementation

		#region TargetIndex
		/// <summary>
		/// Gets/sets the current index where the <see cref="Column"/> should be moved to.
		/// </summary>
		public int TargetIndex
		{
			get
			{
				return Implementation.TargetIndex;
			}
			set
			{
				// Passed through unchanged; any range checking against the column count happens in
				// the engine, not here.
				Implementation.TargetIndex = value;
			}
		}
		#endregion // TargetIndex
		#endregion // Public

		#endregion // Properties

        #region IXFWidgetExternalObject

        /// <summary>
        /// Explicit interface member, so the engine object is reachable only through the interface
        /// and not from the public API.
        /// </summary>
        object Portable.Runtime.IXFWidgetExternalObject.XFInternalObject
        {
            get { return Implementation; }
        }

        #endregion  // IXFWidgetExternalObject
    }

    /// <summary>
    /// A class that enables you to perform a custom task where just a property setter is not enough.
    /// </summary>
    public class ColumnPropertySetter : ElementBase, Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.ColumnPropertySetter _implementation;

        /// <summary>
        /// Initializes an instance of <see cref="ColumnPropertySetter"/>
        /// </summary>
        public ColumnPropertySetter()
            : this(new Infragistics.Controls.Grid.Implementation.ColumnPropertySetter())
        {
	   	}

        /// <summary>
         /// Initializes an instance of <see cref="ColumnPropertySetter"/>
         /// </summary>
         /// <param name="columnName">Name of column</param>
         /// <param name="propertyName">Property name to set.</param>
         /// <param name="value">The value to the property should be set to.</param>
        public ColumnPropertySetter(string columnName, string propertyName, object value)
            : this(new Infragistics.Controls.Grid.Implementation.ColumnPropertySetter(columnName, propertyName, value))
        {
        }

        /// <summary>
        ///  Initializes an instance of <see cref="ColumnPropertySetter"/>
        /// </summary>
        /// <param name="impl">Implementation</param>
        internal ColumnPropertySetter(Infragistics.Controls.Grid.Implementation.ColumnPropertySetter impl)
        {
            _implementation = impl;
            // Back-reference from the engine object, used to return this wrapper instead of
            // creating a new one for the same engine setter.
            _implementation.XfExternalObject = this;
        }

        static ColumnPropertySetter()
        {
            // Same registration as the exchanger's static constructor; whichever type is touched
            // first triggers it.
            DataGridXFExternalObjectRegistration.Init();
        }

        /// <summary>
        /// Gets/sets the name of the <see cref="Column"/> whose property will be set.
        /// </summary>    
        public string ColumnName
		{
			get
			{
				return Implementation.ColumnName;
			}
			set
			{
				// Stored as given; the name is matched to a column inside the engine, not here.
				Implementation.ColumnName = value;
			}
		}

        /// <summary>
        /// Returns the provider implementation.
        /// </summary>
        internal Infragistics.Controls.Grid.Implementation.ColumnPropertySetter Implementation
        {
            get { return _implementation; }
        }

        object Portable.Runtime.IXFWidgetExternalObject.XFInternalObject
        {
            get { return Implementation; }
        }

        /// <summary>
        /// Gets/sets the name of the property that will be set.
        /// </summary>
        public string PropertyName
        {
            get
            {
                return Implementation.PropertyName;
            }
            set
            {
                Implementation.PropertyName = value;
            }
        }

        /// <summary>
        /// Gets/sets the value that the property is to be set to.
        /// </summary>
		public object Value
		{
			get
			{
				return Implementation.Value;
			}
			set
			{
				// Passed through without conversion, unlike Column on the exchanger, so a wrapper
				// object given here reaches the engine as the wrapper itself.
				Implementation.Value = value;
			}
		}
    }
}

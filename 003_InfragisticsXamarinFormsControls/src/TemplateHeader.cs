using System;
namespace Infragistics.XamarinForms.Controls.Grids
{
	/// <summary>
	/// Provides data for the <see cref="TemplateHeader.CellUpdating"/> in the <see cref="TemplateHeaderCellUpdatingEventHandler"/>
	/// </summary>
	public partial class TemplateHeaderCellUpdatingEventArgs : System.EventArgs, global::Infragistics.Portable.Runtime.IXFWidgetExternalObject
	{
		 
		/// <summary>
		/// Initializes a new instance of the <see cref="TemplateHeaderCellUpdatingEventArgs"/> class.
		/// </summary>
		public TemplateHeaderCellUpdatingEventArgs()
			:this(new global::Infragistics.Controls.Grid.Implementation.TemplateHeaderCellUpdatingEventArgs())
		{
		}
		internal readonly global::Infragistics.Controls.Grid.Implementation.TemplateHeaderCellUpdatingEventArgs _implementation;
		internal TemplateHeaderCellUpdatingEventArgs(global::Infragistics.Controls.Grid.Implementation.TemplateHeaderCellUpdatingEventArgs impl)
		{
			this._implementation = impl;
			// Back-reference so ToXFExternalObject can map this implementation object to this same
			// wrapper rather than building a new one.
			this._implementation.XfExternalObject = this;
		}

		/// <summary>
		/// Runs once before first use, so the wrapper/implementation mappings exist before CellInfo
		/// converts between them.
		/// </summary>
		static TemplateHeaderCellUpdatingEventArgs()
		{
			DataGridXFExternalObjectRegistration.Init();
		}

		 
		/// <summary>
		/// Gets/sets the cell info,
		/// </summary>
		public TemplateHeaderCellInfo CellInfo
		{
			get
			{
				// Turns the engine's cell model into its wrapper. The cast fails if the mapped
				// wrapper is not a TemplateHeaderCellInfo.
				return (TemplateHeaderCellInfo)global::Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(this.Implementation.CellInfo);
			}
			set
			{
				// Unwraps to the engine model. A value that does not unwrap to a
				// TemplateHeaderCellModel throws InvalidCastException.
				this.Implementation.CellInfo = (global::Infragistics.Controls.Grid.Implementation.TemplateHeaderCellModel)global::Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value);
			}
		}

		internal global::Infragistics.Controls.Grid.Implementation.TemplateHeaderCellUpdatingEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		object global::Infragistics.Portable.Runtime.IXFWidgetExternalObject.XFInternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
		
 		/// <summary>
		/// Gets/sets whether any re-layout must be performed.
		/// </summary>
		public bool NeedsLayout
		{
			// Stored only on this wrapper and never forwarded to the implementation.
			get;
			set;
		}
 		/// <summary>
		/// Gets/sets the control that displays the header content.
		/// </summary>
		public Xamarin.Forms.ContentView Content
		{
			// Stored only on this wrapper. Subscribers assign the view they built here.
			get;
			set;
		}
	}
}
namespace Infragistics.XamarinForms.Controls.Grids
{

	/// <summary>
	/// Specifies a header that creates a UI element on every renewal using a DataTemplate.
	/// </summary>
	public partial class TemplateHeader : Header
	{
		private TemplateHeaderCellUpdatingEventHandler _cellUpdating;

 		/// <summary>
		/// Occurs when a new cell is being updated
		/// </summary>
		public event TemplateHeaderCellUpdatingEventHandler CellUpdating
		{
			add
			{
				TemplateHeaderCellUpdatingEventHandler oldValue = this._cellUpdating;
				this._cellUpdating += value;
				// Hooks the engine only on the first subscriber, so one forwarding handler serves
				// all subscribers. With no implementation yet, InitializeImplementation hooks it
				// later.
				if (this._cellUpdating != null && oldValue == null && this.Implementation != null)
				{
					this.Implementation.CellUpdating += new TemplateHeaderCellUpdatingEventHandler(OnCellUpdating);
				}
			}
			remove
			{
				TemplateHeaderCellUpdatingEventHandler oldValue = this._cellUpdating;
				this._cellUpdating -= value;
				// Unhooks on the last removal. A new delegate works here because delegates compare
				// equal by target and method.
				if (this._cellUpdating == null && oldValue != null && this.Implementation != null)
				{
					this.Implementation.CellUpdating -= new TemplateHeaderCellUpdatingEventHandler(OnCellUpdating);
				}
			}
		}


		static TemplateHeader()
		{
			DataGridXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Initializes a new <see cref="TemplateHeader"/>
		/// </summary>
		public TemplateHeader()
		{
		}

		internal new ITemplateHeaderImplementation Implementation
		{
			get { return (ITemplateHeaderImplementation)base.Implementation; }
		}

		internal override void InitializeImplementation(IDefinitionBaseImplementation newImpl)
		{
			var oldImpl = this.Implementation;
			// Moves the single forwarding handler from the old implementation to the new one, and
			// only while someone is subscribed.
			if (oldImpl != null && this._cellUpdating != null)
			{
				oldImpl.CellUpdating -= new TemplateHeaderCellUpdatingEventHandler(OnCellUpdating);
			}
			if (newImpl != null && this._cellUpdating != null)
			{
				((ITemplateHeaderImplementation)newImpl).CellUpdating += new TemplateHeaderCellUpdatingEventHandler(OnCellUpdating);
			}
			// Runs after the rewiring, so Implementation still returns the old object in the lines
			// above.
			base.InitializeImplementation((ITemplateHeaderImplementation)newImpl);
		}

		private void OnCellUpdating(object sender, TemplateHeaderCellUpdatingEventArgs args)
		{
			// Local copy keeps a concurrent last unsubscribe from nulling the field between the
			// check and the call.
			var handler = this._cellUpdating;
			if (handler != null)
			{
				// Raised with this wrapper as sender instead of the engine object.
				handler(this, args);
			}
		}
	}
}

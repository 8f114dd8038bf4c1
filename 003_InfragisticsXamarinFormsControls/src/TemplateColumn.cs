/*
 * Forwards the implementation's CellUpdating event to this column's own subscribers and re-raises
 * it with the column as sender. The column subscribes to the implementation only while it has at
 * least one handler of its own. When InitializeImplementation swaps implementations, that single
 * subscription moves from the old one to the new one. The static constructor runs a registration
 * Init before the type is first used.
 */
namespace Infragistics.XamarinForms.Controls.Grids
{
	/// <summary>
	/// Specifies a column that creates a UI element for every cell using a DataTemplate.
	/// </summary>
	public partial class TemplateColumn : Column
	{
		private TemplateCellUpdatingEventHandler _cellUpdating;

 		/// <summary>
		/// Occurs when a new cell is being updated
		/// </summary>
		public event TemplateCellUpdatingEventHandler CellUpdating
		{
			add
			{
				TemplateCellUpdatingEventHandler oldValue = this._cellUpdating;
				this._cellUpdating += value;
				// Hook the implementation only when the handler list goes from empty to non-empty,
				// so one forwarding subscription serves any number of handlers; if Implementation
				// is still null, InitializeImplementation hooks it later.
				if (this._cellUpdating != null && oldValue == null && this.Implementation != null)
				{
					this.Implementation.CellUpdating += new TemplateCellUpdatingEventHandler(OnCellUpdating);
				}
			}
			remove
			{
				TemplateCellUpdatingEventHandler oldValue = this._cellUpdating;
				this._cellUpdating -= value;
				if (this._cellUpdating == null && oldValue != null && this.Implementation != null)
				{
					// A new delegate with the same target and method compares equal, so this
					// removes the one added in add.
					this.Implementation.CellUpdating -= new TemplateCellUpdatingEventHandler(OnCellUpdating);
				}
			}
		}


		static TemplateColumn()
		{
			DataGridXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Initializes a new <see cref="TemplateColumn"/>
		/// </summary>
		public TemplateColumn()
		{
		}

		internal new ITemplateColumnImplementation Implementation
		{
			get { return (ITemplateColumnImplementation)base.Implementation; }
		}

		internal override void InitializeImplementation(IDefinitionBaseImplementation newImpl)
		{
			// Read the current implementation before the base call replaces it, so its
			// subscription can be removed.
			var oldImpl = this.Implementation;
			if (oldImpl != null && this._cellUpdating != null)
			{
				oldImpl.CellUpdating -= new TemplateCellUpdatingEventHandler(OnCellUpdating);
			}
			if (newImpl != null && this._cellUpdating != null)
			{
				((ITemplateColumnImplementation)newImpl).CellUpdating += new TemplateCellUpdatingEventHandler(OnCellUpdating);
			}
			base.InitializeImplementation((ITemplateColumnImplementation) newImpl);
		}

		private void OnCellUpdating(object sender, TemplateCellUpdatingEventArgs args)
		{
			var handler = this._cellUpdating;
			if (handler != null)
			{
				// The column, not the implementation, is passed as sender.
				handler(this, args);
			}
		}
	}
}

/*
 * Section header definition that adds a ContentTemplate and a CellUpdating event. The event is
 * relayed from the implementation object: this header subscribes its OnCellUpdating to the
 * implementation only while at least one outside handler exists. InitializeImplementation moves
 * that subscription from the old implementation to the new one, and OnCellUpdating re-raises each
 * event with this header as the sender.
 */
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
	public class TemplateSectionHeader : Infragistics.XamarinForms.Controls.Grids.SectionHeader
	{
		#region Members
		public static readonly BindableProperty ContentTemplateProperty = BindableProperty.Create( "ContentTemplate", typeof( Xamarin.Forms.DataTemplate ), typeof( TemplateSectionHeader ), null, BindingMode.OneWay, (o,v) =>
		{
			((TemplateSectionHeader)o).MarkHasValue( "ContentTemplate" );
			return true;
		}, null, null, null, null );
		#endregion
		static TemplateSectionHeader( )
		{ 
			Infragistics.XamarinForms.Controls.Grids.DataGridXfRendererExternalObjectRegistration.Init();
		}
		public TemplateSectionHeader( )
		{
		}
		internal ITemplateSectionHeaderImplementation Implementation
		{
			get
			{
				return (ITemplateSectionHeaderImplementation)base.Implementation;
			}
		}
		/// <summary>
		/// Detaches from the current implementation, attaches to newImpl when handlers exist, and
		/// only then calls the base. Both steps are skipped when _cellUpdating is null, because
		/// then nothing is subscribed.
		/// </summary>
		internal override void InitializeImplementation( IDefinitionBaseImplementation newImpl )
		{
			if ( null != this.Implementation )
			{
				if ( null != this._cellUpdating )
				{
					this.Implementation.CellUpdating -= this.OnCellUpdating;
				}
			}
			if ( null != newImpl )
			{
				if ( null != this._cellUpdating )
				{
					((ITemplateSectionHeaderImplementation)newImpl).CellUpdating += this.OnCellUpdating;
				}
			}
			base.InitializeImplementation( (ITemplateSectionHeaderImplementation)newImpl );
		}
		/// <summary>
		/// Ignores the implementation's sender and passes this header instead, along with the same
		/// args object.
		/// </summary>
		private void OnCellUpdating( object sender, TemplateSectionHeaderCellUpdatingEventArgs args)
		{
			if ( null != this._cellUpdating )
			{
				this._cellUpdating( this, args);
			}
		}
		/// <summary>
		/// Combined delegate for all outside handlers; null means no handler exists and the
		/// implementation is not subscribed.
		/// </summary>
		private TemplateSectionHeaderCellUpdatingEventHandler _cellUpdating;
		public event Infragistics.XamarinForms.Controls.Grids.TemplateSectionHeaderCellUpdatingEventHandler CellUpdating
		{
			add
			{
				// Subscribes only on the change from no handlers to some. Example: adding A with a
				// null initial value subscribes; adding B afterwards sees A as the initial value
				// and skips, so OnCellUpdating is attached once.
				TemplateSectionHeaderCellUpdatingEventHandler initialValue = _cellUpdating;
				this._cellUpdating += value;
				if ( null != this._cellUpdating && null  == initialValue)
				{
					// With no implementation yet, InitializeImplementation makes the subscription
					// later, because _cellUpdating is then non-null.
					if ( null != this.Implementation )
					{
						this.Implementation.CellUpdating += this.OnCellUpdating;
					}
				}
			}
			remove
			{
				TemplateSectionHeaderCellUpdatingEventHandler initialValue = _cellUpdating;
				this._cellUpdating -= value;
				// Unsubscribes only when the last handler goes. Removing a handler that was never
				// added leaves the delegate non-null, so nothing is detached.
				if ( null == this._cellUpdating && null != initialValue)
				{
					if ( null != this.Implementation )
					{
						this.Implementation.CellUpdating -= this.OnCellUpdating;
					}
				}
			}
		}
		#region Properties
		/// <summary>
		/// Defaults to null; assigning it marks "ContentTemplate" through MarkHasValue.
		/// </summary>
		public Xamarin.Forms.DataTemplate ContentTemplate
		{
			get
			{
				return (Xamarin.Forms.DataTemplate)base.GetValue( TemplateSectionHeader.ContentTemplateProperty );
			}
			set
			{
				base.SetValue( TemplateSectionHeader.ContentTemplateProperty, value );
			}
		}
		#endregion
	}
}

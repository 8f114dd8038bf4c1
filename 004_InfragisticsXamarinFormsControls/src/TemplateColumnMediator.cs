/*
 * Lets a Xamarin.Forms DataTemplate fill native template-column cells. A ContentTemplate change is
 * handed to a CellTemplateManager and toggles the mediator's own listeners. The first CellUpdating
 * listener hooks the native event; its updates are converted to Forms args, given content by the
 * manager, and then passed to every listener.
 */
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.Core;
using Native = Infragistics.Controls.Grids;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Grids
{
	internal partial class TemplateColumnMediator<TElement, TNative> : ColumnMediator<TElement, TNative>, ITemplateColumnImplementation
		where TElement : TemplateColumn
		where TNative : Native.TemplateColumn
	{
		/// <summary>
		/// Backing delegate for the explicit CellUpdating event. Null means there are no listeners
		/// and no native subscription.
		/// </summary>
		private TemplateCellUpdatingEventHandler _cellUpdating;

		private DataTemplate _currentTemplate;

		private CellTemplateManager _manager = new CellTemplateManager();

		internal TemplateColumnMediator(TNative native) : base(native)
		{
		}

		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		private void OnElementPropertyChangedImpl(string propertyName)
		{
			if (propertyName == "ContentTemplate")
			{
				var previous = this._currentTemplate;
				this._currentTemplate = this.XamarinFormElement.ContentTemplate;
				// On a change from template A to B, the listeners are removed and then re-added,
				// so they never stack. A change from A to null only detaches, and from null to A
				// only attaches.
				if (previous != null)
				{
					((IDefinitionBaseImplementation)this).CellStyleKeyRequested -= this.Self_CellStyleKeyRequested;
					((ITemplateColumnImplementation)this).CellUpdating -= this.Self_CellUpdating;
				}
				if (this._currentTemplate != null)
				{
					((IDefinitionBaseImplementation)this).CellStyleKeyRequested += this.Self_CellStyleKeyRequested;
					((ITemplateColumnImplementation)this).CellUpdating += this.Self_CellUpdating;
				}
				// The manager is told only after the listeners are settled, and either template
				// may be null.
				this._manager.OnTemplateChanged(previous, this._currentTemplate);
			}
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			base.OnElementPropertyChanged(propertyName);
			this.OnElementPropertyChangedImpl(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}

		event TemplateCellUpdatingEventHandler ITemplateColumnImplementation.CellUpdating
		{
			add
			{
				var original = this._cellUpdating;
				this._cellUpdating += value;
				// The native event is hooked only on the step from no listeners to some. Adding
				// two handlers hooks it once, and it is unhooked when the last one is removed.
				if (this._cellUpdating != null && original == null)
				{
					this.NativeElement.CellUpdating += this.OnNativeElement_CellUpdating;
				}
			}
			remove
			{
				var original = this._cellUpdating;
				this._cellUpdating -= value;
				if (this._cellUpdating == null && original != null)
				{
					this.NativeElement.CellUpdating -= this.OnNativeElement_CellUpdating;
				}
			}
		}

		private void OnNativeElement_CellUpdating(object sender, Native.TemplateCellUpdatingEventArgs args)
		{
			TemplateCellUpdatingEventArgs xfargs = (TemplateCellUpdatingEventArgs)args.FromNativeToXfObject();
			this.OnBeforeCellUpdating(xfargs);
			// This handler is attached only while _cellUpdating is non-null, so listeners exist
			// whenever it runs.
			this._cellUpdating(this, xfargs);
			this.OnAfterCellUpdating(xfargs);
		}
		private void OnBeforeCellUpdating(TemplateCellUpdatingEventArgs e)
		{
			// The as cast yields null if the content is not a TemplateCellContainer. The manager's
			// result replaces e.Content before any listener sees it.
			var contentControl = e.Implementation.Content as Native.TemplateCellContainer;
			e.Content = this._manager
				.OnBeforeCellUpdating(e.CellInfo, contentControl, e.Content);
		}

		private void OnAfterCellUpdating(TemplateCellUpdatingEventArgs e)
		{
		}

		void Self_CellStyleKeyRequested(object sender, CellStyleRequestedEventArgs args)
		{
		}

		void Self_CellUpdating(object sender, TemplateCellUpdatingEventArgs args)
		{
		}

		protected override void OnBeforeCellStyleKeyRequestedOverride(CellStyleRequestedEventArgs e)
		{
		  
			// Passes the native column's PropertyPath and the "template" tag to the manager.
			this._manager.OnBeforeCellStyleKeyRequestedOverride(e, this.XamarinFormElement, this.NativeElement.PropertyPath, "template");
		}
	}
}

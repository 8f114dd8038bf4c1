/*
 * Template-driven variant of the header mediator. Padding and sort-indicator settings still sync
 * through HeaderMediator, while ContentTemplate changes are tracked here and fed to a
 * CellTemplateManager. Native header-cell updates reach Forms listeners only after the manager has
 * set each cell's content, and only while at least one listener is registered.
 */
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.Core;
using Native = Infragistics.Controls.Grids;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Grids
{
	internal partial class TemplateHeaderMediator<TElement, TNative> : HeaderMediator<TElement, TNative>, ITemplateHeaderImplementation
		where TElement : TemplateHeader
		where TNative : Native.TemplateHeader
	{
		/// <summary>
		/// Listeners of the explicit CellUpdating event; whether this is null decides whether the
		/// native event is hooked.
		/// </summary>
		private TemplateHeaderCellUpdatingEventHandler _cellUpdating;

		/// <summary>
		/// Template from the previous change, compared against on the next one.
		/// </summary>
		private DataTemplate _currentTemplate;

		private CellTemplateManager _manager = new CellTemplateManager();

		internal TemplateHeaderMediator(TNative native) : base(native)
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
				// Unhooking the old listeners before hooking new ones keeps exactly one pair
				// attached. Setting the same template twice detaches and reattaches the same pair.
				if (previous != null)
				{
					((IDefinitionBaseImplementation)this).CellStyleKeyRequested -= this.Self_CellStyleKeyRequested;
					((ITemplateHeaderImplementation)this).CellUpdating -= this.Self_CellUpdating;
				}
				if (this._currentTemplate != null)
				{
					((IDefinitionBaseImplementation)this).CellStyleKeyRequested += this.Self_CellStyleKeyRequested;
					((ITemplateHeaderImplementation)this).CellUpdating += this.Self_CellUpdating;
				}
				this._manager.OnTemplateChanged(previous, this._currentTemplate);
			}
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// HeaderMediator copies its padding and color properties first; the template check
			// acts only on ContentTemplate.
			base.OnElementPropertyChanged(propertyName);
			this.OnElementPropertyChangedImpl(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}

		event TemplateHeaderCellUpdatingEventHandler ITemplateHeaderImplementation.CellUpdating
		{
			add
			{
				var original = this._cellUpdating;
				this._cellUpdating += value;
				// Hooks the native event on the first listener only, so native updates are not
				// delivered twice.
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
					// Unhooks only when the last listener leaves, never earlier.
					this.NativeElement.CellUpdating -= this.OnNativeElement_CellUpdating;
				}
			}
		}

		private void OnNativeElement_CellUpdating(object sender, Native.TemplateHeaderCellUpdatingEventArgs args)
		{
			TemplateHeaderCellUpdatingEventArgs xfargs = (TemplateHeaderCellUpdatingEventArgs)args.FromNativeToXfObject();
			this.OnBeforeCellUpdating(xfargs);
			// Between the before and after steps, every registered listener sees the content the
			// manager set.
			this._cellUpdating(this, xfargs);
			this.OnAfterCellUpdating(xfargs);
		}

		private void OnBeforeCellUpdating(TemplateHeaderCellUpdatingEventArgs e)
		{
			var contentControl = e.Implementation.Content as Native.TemplateCellContainer;
			e.Content = this._manager
				.OnBeforeCellUpdating(e.CellInfo, contentControl, e.Content);
		}

		private void OnAfterCellUpdating(TemplateHeaderCellUpdatingEventArgs e)
		{
		}

		void Self_CellStyleKeyRequested(object sender, CellStyleRequestedEventArgs args)
		{
		}

		void Self_CellUpdating(object sender, TemplateHeaderCellUpdatingEventArgs args)
		{
		}

		protected override void OnBeforeCellStyleKeyRequestedOverride(CellStyleRequestedEventArgs e)
		{    
			// Here the request's own StyleKey is passed, together with the "templateHeader" tag.
			this._manager.OnBeforeCellStyleKeyRequestedOverride(e, this.XamarinFormElement, e.StyleKey, "templateHeader");
		}
	}
}

/*
 * Adds template support to the section header mediator. The base SectionHeaderMediator still syncs
 * padding, collapsibility and colors in both directions. This subclass tracks ContentTemplate,
 * informs its CellTemplateManager, and relays native section-header cell updates to Forms
 * listeners after the manager has set the content. The native CellUpdating event is subscribed
 * only while the explicit event has listeners.
 */
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.Core;
using Native = Infragistics.Controls.Grids;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Grids
{
	internal partial class TemplateSectionHeaderMediator<TElement, TNative> : SectionHeaderMediator<TElement, TNative>, ITemplateSectionHeaderImplementation
		where TElement : TemplateSectionHeader
        where TNative : Native.TemplateSectionHeader
	{
		/// <summary>
		/// Combined listeners; the add and remove accessors use its null state to hook or unhook
		/// the native event.
		/// </summary>
		private TemplateSectionHeaderCellUpdatingEventHandler _cellUpdating;

		private DataTemplate _currentTemplate;

		/// <summary>
		/// Each mediator owns its own manager, so template state is not shared between section
		/// headers.
		/// </summary>
		private CellTemplateManager _manager = new CellTemplateManager();

		internal TemplateSectionHeaderMediator(TNative native) : base(native)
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
				// previous is null on the first assignment, so nothing is detached then. A null
				// new template leaves the listeners detached.
				if (previous != null)
				{
					((IDefinitionBaseImplementation)this).CellStyleKeyRequested -= this.Self_CellStyleKeyRequested;
					((ITemplateSectionHeaderImplementation)this).CellUpdating -= this.Self_CellUpdating;
				}
				if (this._currentTemplate != null)
				{
					((IDefinitionBaseImplementation)this).CellStyleKeyRequested += this.Self_CellStyleKeyRequested;
					((ITemplateSectionHeaderImplementation)this).CellUpdating += this.Self_CellUpdating;
				}
				this._manager.OnTemplateChanged(previous, this._currentTemplate);
			}
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// SectionHeaderMediator handles its listed properties first; only ContentTemplate goes
			// on to the block in OnElementPropertyChangedImpl.
			base.OnElementPropertyChanged(propertyName);
			this.OnElementPropertyChangedImpl(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}

		event TemplateSectionHeaderCellUpdatingEventHandler ITemplateSectionHeaderImplementation.CellUpdating
		{
			add
			{
				var original = this._cellUpdating;
				this._cellUpdating += value;
				// Compares the delegate before and after, so only the first listener hooks the
				// native event.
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
					// Only the last removal unhooks the native event.
					this.NativeElement.CellUpdating -= this.OnNativeElement_CellUpdating;
				}
			}
		}

		private void OnNativeElement_CellUpdating(object sender, Native.TemplateSectionHeaderCellUpdatingEventArgs args)
		{
			TemplateSectionHeaderCellUpdatingEventArgs xfargs = (TemplateSectionHeaderCellUpdatingEventArgs)args.FromNativeToXfObject();
			this.OnBeforeCellUpdating(xfargs);
			this._cellUpdating(this, xfargs);
			this.OnAfterCellUpdating(xfargs);
		}
		private void OnBeforeCellUpdating(TemplateSectionHeaderCellUpdatingEventArgs e)
		{
			// When the cell holds no TemplateCellContainer, contentControl is null and is still
			// passed to the manager.
			var contentControl = e.Implementation.Content as Native.TemplateCellContainer;
			e.Content = this._manager
				.OnBeforeCellUpdating(e.CellInfo, contentControl, e.Content);
		}

		private void OnAfterCellUpdating(TemplateSectionHeaderCellUpdatingEventArgs e)
		{
		}

		void Self_CellStyleKeyRequested(object sender, CellStyleRequestedEventArgs args)
		{
		}

		void Self_CellUpdating(object sender, TemplateSectionHeaderCellUpdatingEventArgs args)
		{
		}

		protected override void OnBeforeCellStyleKeyRequestedOverride(CellStyleRequestedEventArgs e)
		{
		   
			// Section headers pass string.Empty where the column passes a PropertyPath, along with
			// the "templateSectionHeader" tag.
			this._manager.OnBeforeCellStyleKeyRequestedOverride(e, this.XamarinFormElement, string.Empty, "templateSectionHeader");
		}
	}
}

/*
 * Xamarin.Forms event arguments for a template cell update, wrapping an implementation-side
 * event-args object. The constructors link the two in both directions: this object keeps the
 * implementation, and the implementation's XfExternalObject points back here. CellInfo is mapped
 * between the layers on each access, while Content and NeedsLayout are plain values kept only on
 * this object.
 */
using System;
using WFImplNS = Infragistics.Controls.Grid.Implementation;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Grids
{
	public class TemplateCellUpdatingEventArgs : EventArgs, IXFWidgetExternalObject
	{
		/// <summary>
		/// Set once in the constructor and readonly afterwards, so the wrapper stays bound to one
		/// implementation.
		/// </summary>
		internal readonly WFImplNS.TemplateCellUpdatingEventArgs _implementation;
		static TemplateCellUpdatingEventArgs()
		{
			// This calls DataGridXFExternalObjectRegistration, not the renderer registration used
			// by the definition classes.
			Infragistics.XamarinForms.Controls.Grids.DataGridXFExternalObjectRegistration.Init();
		}
		public TemplateCellUpdatingEventArgs( )
			:this(new WFImplNS.TemplateCellUpdatingEventArgs() )
		{
		}

		internal TemplateCellUpdatingEventArgs(WFImplNS.TemplateCellUpdatingEventArgs impl)
		{
			this._implementation = impl;
			// Back-reference from the implementation to this wrapper, set right after the field is
			// stored.
			this._implementation.XfExternalObject = this;
		}

		#region Properties
		public ContentView Content { get; set; }
		public Infragistics.XamarinForms.Controls.Grids.TemplateCellInfo CellInfo
		{
			get
			{
				// Maps the model to its Xamarin.Forms wrapper; the cast throws if the mapped
				// object is not a TemplateCellInfo.
				return (Infragistics.XamarinForms.Controls.Grids.TemplateCellInfo)WidgetUtilities.ToXFExternalObject( this.Implementation.CellInfo );
			}
			set
			{
				// Maps back to the model; the cast throws if the result is not a
				// TemplateCellModel.
				this.Implementation.CellInfo = (Infragistics.Controls.Grid.Implementation.TemplateCellModel)WidgetUtilities.FromXFExternalObject(value);
			}
		}
		internal WFImplNS.TemplateCellUpdatingEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}

		/// <summary>
		/// Explicit interface for <see cref="XFInternalObject"/>, which is used internally by XamarinForms DataGrid
		/// </summary>
		object IXFWidgetExternalObject.XFInternalObject
		{
			get
			{
				return this._implementation;
			}
		}

		/// <summary>
		/// An auto-property with no logic here; setting it only stores the flag.
		/// </summary>
		public bool NeedsLayout { get; set; }
		#endregion
	}
}

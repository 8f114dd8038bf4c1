/*
 * Keeps a Xamarin.Forms grid definition (a column or a column separator) in step with its native
 * grid counterpart. Assigning XamarinFormElement, directly or through IXFMediator.SetSource, runs
 * OnElementChanged. That step links both objects, replays every XF property that has a value onto
 * NativeElement, and subscribes to PropertyChanged on both sides. Each XF change goes through the
 * OnElementPropertyChanged switch: a subclass handles its own properties first, then hands the
 * name to the base. A shared _currentInternalPropertyChanged name, together with two static alias
 * tables, stops a change from echoing back while it is in flight. The event accessors forward
 * native grid events only while at least one XF handler is attached.
 */
using Infragistics.Controls.Grids;
using Infragistics.Core;
using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms.Controls;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Grids
{
	/// <summary>
	/// Defines the behavior for the definition base.
	/// </summary>
	internal partial class DefinitionBaseMediator<TElement, TNative> : IDefinitionBaseImplementation, IMediator, IDisposable, IXFMediator
		where TElement : Infragistics.XamarinForms.Controls.Grids.DefinitionBase
		where TNative : Infragistics.Controls.Grids.DefinitionBase
	{
		/// <summary>
		/// Non-null only for the length of the OnElementChanged call made by the XamarinFormElement
		/// setter. The finally block resets it, so at every other time it is null.
		/// </summary>
		internal TElement _previousXfElement = null;
		private TElement _xamarinFormElement;
		/// <summary>
		/// Set once by the constructor. Every forwarded call and every property write in this
		/// hierarchy targets this object.
		/// </summary>
		internal readonly TNative NativeElement;

		internal DefinitionBaseMediator(TNative native)
		{
			this.NativeElement = native;
		}
		/// <summary>
		/// Runs once for each constructed generic type, because static fields and static
		/// constructors belong to each TElement/TNative combination. The three native font
		/// properties and the three XF font properties all map to one internal name. A change to
		/// any part of the font therefore counts as the same property for the echo guard.
		/// </summary>
		static DefinitionBaseMediator()
		{
			// IDictionary.Add throws on a duplicate key, so each name may be entered only once per
			// table.
			NativeToInternalTable.Add(nameof(Infragistics.Controls.Grids.Column.FontFamily), nameof(Column.FontInfo));
			XfToInternalTable.Add(nameof(Column.FontFamily), nameof(Column.FontInfo));

			NativeToInternalTable.Add(nameof(Infragistics.Controls.Grids.Column.FontSize), nameof(Column.FontInfo));
			XfToInternalTable.Add(nameof(Column.FontSize), nameof(Column.FontInfo));

			NativeToInternalTable.Add(nameof(Infragistics.Controls.Grids.Column.FontStyle), nameof(Column.FontInfo));
			XfToInternalTable.Add(nameof(Column.FontAttributes), nameof(Column.FontInfo));

            DataGridXfRendererExternalObjectRegistration.Init();
        }
		/// <summary>
		/// Setting the element to null runs OnElementChanged(old, null). That unlinks the old
		/// element and removes both PropertyChanged subscriptions.
		/// </summary>
		void IDisposable.Dispose()
		{
			if (this.XamarinFormElement != null)
			{
				this.XamarinFormElement = null;
			}
		}
		/// <summary>
		/// IMediator exposes the XF element as the source and the native element as the target.
		/// </summary>
		object IMediator.Source { get { return this.XamarinFormElement; } }
		object IMediator.Target { get { return this.NativeElement; } }
		internal TElement XamarinFormElement
		{
			get { return _xamarinFormElement; }
			set
			{
				// For a class-constrained type parameter this is a reference comparison. Assigning
				// the same instance again does nothing and does not resync.
				if (value != _xamarinFormElement)
				{
					var oldValue = _xamarinFormElement;
					// The field is updated before OnElementChanged runs because the property
					// replay reads this.XamarinFormElement. With the old order it would copy
					// values from the previous element.
					_xamarinFormElement = value;

					try
					{
						this._previousXfElement = oldValue;
						this.OnElementChanged(oldValue, value);
					}
					finally
					{
						this._previousXfElement = null;
					}
				}
			}
		}
		#region IDefinitionBaseImplementation Implementation

		/// <summary>
		/// Named-value storage lives only on the native element, and these members pass straight
		/// through to it.
		/// </summary>
		object IDefinitionBaseImplementation.GetNamedValue(string valueName)
		{
			return this.NativeElement.GetNamedValue(valueName);
		}

		bool IDefinitionBaseImplementation.HasNamedValue(string valueName)
		{
			return this.NativeElement.HasNamedValue(valueName);
		}

		bool IDefinitionBaseImplementation.HasNamedValues()
		{
			return this.NativeElement.HasNamedValues();
		}

		void IDefinitionBaseImplementation.RemoveNamedValue(string valueName)
		{
			this.NativeElement.RemoveNamedValue(valueName);
		}

		void IDefinitionBaseImplementation.SetNamedValue(string valueName, CellPropertyAnimationType animationType, object value)
		{
			this.NativeElement.SetNamedValue(valueName, animationType, value);
		}
		#endregion // IDefinitionBaseImplementation Implementation

		/// <summary>
		/// When overridden, it is invoked whenever application code or internal processes call the mediator's OnElementChanged method.
		/// </summary>
		/// <param name="oldElement">The old value for the source property.</param>
		/// <param name="newElement">The new value for the source property.</param>
		protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
		{
			// The old element's ConcreteObject is cleared only if it still points at this
			// mediator's native element. An old element that has already been bound to another
			// native object is left alone.
			if (oldElement != null && oldElement.ConcreteObject == this.NativeElement)
			{
				oldElement.ConcreteObject = null;
			}

			if (newElement != null)
			{
				newElement.ConcreteObject = this.NativeElement;
			}

			// The native side's external object becomes null when the mediator detaches
			// (newElement is null).
			this.NativeElement.Implementation.XfExternalObject = newElement;

			if (oldElement != null)
			{
				oldElement.InitializeImplementation(null);
			}
			if (newElement != null)
			{
				// After this call the XF element routes its implementation calls, such as named
				// values and the events below, to this mediator.
				newElement.InitializeImplementation(this);
			}
			if (oldElement != null)
			{
				((INotifyPropertyChanged)oldElement).PropertyChanged -= OnElementPropertyChanged;
			}
			if (oldElement != null && this.NativeElement != null)
			{
				this.NativeElement.PropertyChanged -= this.OnNativePropertyChanged;
			}
			if (newElement != null)
			{
				// The replay walks a copied list, so the loop is unaffected by changes to the
				// element's stored values. It calls the string overload directly, which bypasses
				// the echo guard. It also runs before either subscription is added, so native
				// PropertyChanged raised during the replay is not fed back to the element.
				var propertyNames = new List<string>(newElement.GetPropertiesWithValues());
				foreach(var name in propertyNames)
				{
					OnElementPropertyChanged(name);
				}
			}
			if (newElement != null)
			{
				((INotifyPropertyChanged)newElement).PropertyChanged += OnElementPropertyChanged;
			}
			if (newElement != null && this.NativeElement != null)
			{
				this.NativeElement.PropertyChanged += this.OnNativePropertyChanged;
			}
			if (newElement != null)
			{
				// Runs only after both handlers are wired. It passes an empty name rather than any
				// specific property.
				this.OnNativePropertyChanged("");
			}
		}
		private void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Ignores events that arrive while no element is attached.
			if (this.XamarinFormElement == null)
			{
				return;
			}

			// A null name becomes "" so the dictionary lookup cannot throw.
			var propertyName = e.PropertyName ?? "";
			if (XfToInternalTable.Count > 0)
			{
				// On a miss, TryGetValue sets the out variable to null. The original name is
				// restored on the next line so that unmapped properties are compared by their own
				// name.
				if (!XfToInternalTable.TryGetValue(propertyName, out propertyName))
				{
					propertyName = e.PropertyName;
				}
			}
			// This is the echo guard. Example: an XF FontSize change sets the current name to
			// FontInfo. Writing native FontSize then raises native "FontSize", which also maps to
			// FontInfo, so that event is dropped here. Unmapped names match only themselves, for
			// example XF Background against native Background.
			if (propertyName == _currentInternalPropertyChanged)
			{
				return;
			}

			// Saving and restoring the previous name lets a different property be handled inside
			// this one. The finally block puts the earlier name back even if a setter throws.
			var oldInternalProperty = _currentInternalPropertyChanged;
			_currentInternalPropertyChanged = propertyName;
			try
			{
				// The handler receives the original name, such as FontAttributes, not the internal
				// alias FontInfo, so the switch can match the real property.
				this.OnElementPropertyChanged(e.PropertyName);
			}
			finally
			{
				_currentInternalPropertyChanged = oldInternalProperty;
			}
		}
		/// <summary>
		/// Copies one named XF property onto NativeElement. A name with no case, including null,
		/// does nothing. Colors and brushes go through XFAPIConverter.ConvertInternal and then
		/// APIConverter.Convert. Plain values are assigned as they are.
		/// </summary>
		internal virtual void OnElementPropertyChanged(string propertyName)
		{
			switch (propertyName)
			{
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.ActivationBorder):
					this.NativeElement.ActivationBorder = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.ActivationBorder));
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.ActivationBorderBottomWidth):
					this.NativeElement.ActivationBorderBottomWidth = this.XamarinFormElement.ActivationBorderBottomWidth;
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.ActivationBorderLeftWidth):
					this.NativeElement.ActivationBorderLeftWidth = this.XamarinFormElement.ActivationBorderLeftWidth;
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.ActivationBorderRightWidth):
					this.NativeElement.ActivationBorderRightWidth = this.XamarinFormElement.ActivationBorderRightWidth;
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.ActivationBorderTopWidth):
					this.NativeElement.ActivationBorderTopWidth = this.XamarinFormElement.ActivationBorderTopWidth;
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.Background):
					this.NativeElement.Background = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.Background));
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.Border):
					this.NativeElement.Border = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.Border));
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.BorderBottomWidth):
					this.NativeElement.BorderBottomWidth = this.XamarinFormElement.BorderBottomWidth;
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.BorderLeftWidth):
					this.NativeElement.BorderLeftWidth = this.XamarinFormElement.BorderLeftWidth;
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.BorderRightWidth):
					this.NativeElement.BorderRightWidth = this.XamarinFormElement.BorderRightWidth;
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.BorderTopWidth):
					this.NativeElement.BorderTopWidth = this.XamarinFormElement.BorderTopWidth;
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.ContentOpacity):
					this.NativeElement.ContentOpacity = this.XamarinFormElement.ContentOpacity;
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.FontFamily):
					this.NativeElement.FontFamily = this.XamarinFormElement.FontFamily;
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.FontSize):
					this.NativeElement.FontSize = this.XamarinFormElement.FontSize;
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.FontAttributes):
					// The XF and native names differ here, which is why the static tables alias
					// both FontAttributes and FontStyle to FontInfo.
					this.NativeElement.FontStyle = PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.FontAttributes);
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.HorizontalAlignment):
					this.NativeElement.HorizontalAlignment = this.XamarinFormElement.HorizontalAlignment;
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.LastStickyRowBackground):
					this.NativeElement.LastStickyRowBackground = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.LastStickyRowBackground));
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.LineBreakMode):
					this.NativeElement.LineBreakMode = this.XamarinFormElement.LineBreakMode;
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.PinnedRowBackground):
					this.NativeElement.PinnedRowBackground = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.PinnedRowBackground));
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.PinnedRowOpacity):
					this.NativeElement.PinnedRowOpacity = this.XamarinFormElement.PinnedRowOpacity;
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.StickyRowBackground):
					this.NativeElement.StickyRowBackground = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.StickyRowBackground));
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.TextColor):
					this.NativeElement.TextColor = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.TextColor));
					break;
				case nameof(Infragistics.XamarinForms.Controls.Grids.DefinitionBase.VerticalAlignment):
					this.NativeElement.VerticalAlignment = this.XamarinFormElement.VerticalAlignment;
					break;
			}
		}
		/// <summary>
		/// Native-side handler, the mirror of the XF one, using NativeToInternalTable. It shares
		/// _currentInternalPropertyChanged with the XF handler, which lets a change begun on one
		/// side suppress its echo from the other.
		/// </summary>
		private void OnNativePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (this.XamarinFormElement == null)
			{
				return;
			}

			var propertyName = e.PropertyName ?? "";
			if (NativeToInternalTable.Count > 0)
			{
				if (!NativeToInternalTable.TryGetValue(propertyName, out propertyName))
				{
					propertyName = e.PropertyName;
				}
			}
			if (propertyName == _currentInternalPropertyChanged)
			{
				return;
			}

			var oldInternalProperty = _currentInternalPropertyChanged;
			_currentInternalPropertyChanged = propertyName;
			try
			{
				this.OnNativePropertyChanged(e.PropertyName);
			}
			finally
			{
				_currentInternalPropertyChanged = oldInternalProperty;
			}
		}

		void IXFMediator.SetSource(object newSource)
		{
			// A null source detaches the current element. A non-null object of any other type
			// throws InvalidCastException.
			this.XamarinFormElement = (TElement)newSource;
		}
		#region IDefinitionBaseImplementation Implementation

		/// <summary>
		/// Converts the native arguments to XF arguments, lets the override hook see them, then
		/// raises the XF event with the mediator as the sender.
		/// </summary>
		private void OnNativeElement_CellStyleKeyRequested(object sender, Infragistics.Controls.Grids.CellStyleRequestedEventArgs args)
		{
			CellStyleRequestedEventArgs newArgs = (CellStyleRequestedEventArgs)WidgetUtilities.FromNativeToXfObject(args);
			this.OnBeforeCellStyleKeyRequested(newArgs);

			_cellStyleKeyRequested(this, newArgs);
		}
        /// <summary>
        /// Does nothing by default. Subclasses can override it to adjust the arguments before any
        /// XF handler runs.
        /// </summary>
        protected virtual void OnBeforeCellStyleKeyRequestedOverride(CellStyleRequestedEventArgs e)
        {
            
        }
		void OnBeforeCellStyleKeyRequested(CellStyleRequestedEventArgs e)
        {
            OnBeforeCellStyleKeyRequestedOverride(e);
        }
		/// <summary>
		/// The native event is subscribed only when the delegate goes from null to non-null. It is
		/// unsubscribed only when the delegate returns to null. Example: adding A subscribes,
		/// adding B changes nothing, removing A leaves B, and removing B unsubscribes. Removing a
		/// handler that was never added leaves the delegate unchanged, so nothing is unsubscribed.
		/// </summary>
		event CellStyleRequestedEventHandler IDefinitionBaseImplementation.CellStyleKeyRequested
		{
			add
			{
				var oldValue = _cellStyleKeyRequested;
				_cellStyleKeyRequested += value;
				if (_cellStyleKeyRequested != null && oldValue == null)
				{
					this.NativeElement.CellStyleKeyRequested += this.OnNativeElement_CellStyleKeyRequested;
				}
			}
			remove
			{
				var oldValue = _cellStyleKeyRequested;
				_cellStyleKeyRequested -= value;
				if (_cellStyleKeyRequested == null && oldValue != null)
				{
					this.NativeElement.CellStyleKeyRequested -= this.OnNativeElement_CellStyleKeyRequested;
				}
			}
		}
		private CellStyleRequestedEventHandler _cellStyleKeyRequested;
		/// <summary>
		/// Same conversion-and-forward pattern as the cell style event, without a hook.
		/// </summary>
		private void OnNativeElement_DataBinding(object sender, Infragistics.Controls.Grids.DataBindingEventArgs args)
		{
			DataBindingEventArgs newArgs = (DataBindingEventArgs)WidgetUtilities.FromNativeToXfObject(args);
			_dataBinding(this, newArgs);
		}
		/// <summary>
		/// Same first-add and last-remove subscription rule as CellStyleKeyRequested.
		/// </summary>
		event DataBindingEventHandler IDefinitionBaseImplementation.DataBinding
		{
			add
			{
				var oldValue = _dataBinding;
				_dataBinding += value;
				if (_dataBinding != null && oldValue == null)
				{
					this.NativeElement.DataBinding += this.OnNativeElement_DataBinding;
				}
			}
			remove
			{
				var oldValue = _dataBinding;
				_dataBinding -= value;
				if (_dataBinding == null && oldValue != null)
				{
					this.NativeElement.DataBinding -= this.OnNativeElement_DataBinding;
				}
			}
		}
		private DataBindingEventHandler _dataBinding;
		/// <summary>
		/// Forwards native DataBound using the DataBinding argument conversion.
		/// </summary>
		private void OnNativeElement_DataBound(object sender, Infragistics.Controls.Grids.DataBindingEventArgs args)
		{
			DataBindingEventArgs newArgs = (DataBindingEventArgs)WidgetUtilities.FromNativeToXfObject(args);
			_dataBound(this, newArgs);
		}
		/// <summary>
		/// Native DataBound is subscribed only while at least one XF handler is present.
		/// </summary>
		event DataBindingEventHandler IDefinitionBaseImplementation.DataBound
		{
			add
			{
				var oldValue = _dataBound;
				_dataBound += value;
				if (_dataBound != null && oldValue == null)
				{
					this.NativeElement.DataBound += this.OnNativeElement_DataBound;
				}
			}
			remove
			{
				var oldValue = _dataBound;
				_dataBound -= value;
				if (_dataBound == null && oldValue != null)
				{
					this.NativeElement.DataBound -= this.OnNativeElement_DataBound;
				}
			}
		}
		private DataBindingEventHandler _dataBound;
		#endregion // IDefinitionBaseImplementation Implementation

		/// <summary>
		/// Starts as a placeholder that is not a property name, so the guard lets events through
		/// until a change is in flight.
		/// </summary>
		private string _currentInternalPropertyChanged = "{_Nothing_}";

		/// <summary>
		/// Maps property names from either side to a shared internal name. The tables are static
		/// but separate for each constructed generic type, and are filled by the static
		/// constructor.
		/// </summary>
		internal readonly static IDictionary<string, string> NativeToInternalTable = new ConcurrentDictionary<string, string>();
		internal readonly static IDictionary<string, string> XfToInternalTable = new ConcurrentDictionary<string, string>();
	}

    /// <summary>
    /// Adds forwarding of column header named values to the native column, plus column-specific
    /// properties, on top of the base synchronization.
    /// </summary>
    internal class ColumnMediator<TElement, TNative> : DefinitionBaseMediator<TElement, TNative>, IColumnImplementation
		where TElement : Infragistics.XamarinForms.Controls.Grids.Column
		where TNative : Infragistics.Controls.Grids.Column
	{
		internal ColumnMediator(TNative native) : base(native)
		{
		}
		#region Implementation of IColumnImplementation

		object IColumnImplementation.GetNamedHeaderValue(string valueName)
		{
			return this.NativeElement.GetNamedHeaderValue(valueName);
		}

		string IColumnImplementation.GetUniqueKey()
		{
			return this.NativeElement.GetUniqueKey();
		}

		bool IColumnImplementation.HasNamedHeaderValue(string valueName)
		{
			return this.NativeElement.HasNamedHeaderValue(valueName);
		}

		bool IColumnImplementation.HasNamedHeaderValues()
		{
			return this.NativeElement.HasNamedHeaderValues();
		}

		void IColumnImplementation.RemoveNamedHeaderValue(string valueName)
		{
			this.NativeElement.RemoveNamedHeaderValue(valueName);
		}

		void IColumnImplementation.SetNamedHeaderValue(string valueName, CellPropertyAnimationType animationType, object value)
		{
			this.NativeElement.SetNamedHeaderValue(valueName, animationType, value);
		}

		#endregion // Implementation of IColumnImplementation

		/// <summary>
		/// Called whenever the Xamarin Forms control's source value has changed.
		/// </summary>
		/// <param name="oldElement">The XF Column that is no longer the source.</param>
		/// <param name="newElement">The XF Column that is the new source.</param>
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}
		/// <summary>
		/// Handles column properties first, then always passes the name to the base switch for the
		/// shared definition properties.
		/// </summary>
		internal override void OnElementPropertyChanged(string propertyName)
		{
			switch (propertyName)
            {
                case nameof(Infragistics.XamarinForms.Controls.Grids.Column.AnimationSettings):
					{
						// Object-valued properties are converted with FromXfToNativeObject and
						// cast to the native type. The cast throws if the conversion yields a
						// different type.
						this.NativeElement.AnimationSettings = (Infragistics.Controls.Grids.GridColumnAnimationSettings)WidgetUtilities.FromXfToNativeObject(this.XamarinFormElement.AnimationSettings);
                        break;
                    }
                case nameof(Infragistics.XamarinForms.Controls.Grids.Column.Filter):
					{
						this.NativeElement.Filter = this.XamarinFormElement.Filter;
                        break;
                    }
                case nameof(Infragistics.XamarinForms.Controls.Grids.Column.Header):
					{
						// Runs while NativeElement.Header still holds the previous header, so the
						// call receives both the outgoing native header and the incoming XF header
						// before the assignment below.
						BindableBase.SetParentFromXfChange(this.XamarinFormElement, this.NativeElement.Header, this.XamarinFormElement.Header);
						this.NativeElement.Header = (Infragistics.Controls.Grids.Header)WidgetUtilities.FromXfToNativeObject(this.XamarinFormElement.Header);
                        break;
                    }
                case nameof(Infragistics.XamarinForms.Controls.Grids.Column.HeaderText):
					{
						this.NativeElement.HeaderText = this.XamarinFormElement.HeaderText;
                        break;
                    }
                case nameof(Infragistics.XamarinForms.Controls.Grids.Column.IsFilteringEnabled):
					{
						this.NativeElement.IsFilteringEnabled = this.XamarinFormElement.IsFilteringEnabled;
                        break;
                    }
                case nameof(Infragistics.XamarinForms.Controls.Grids.Column.IsHidden):
					{
						this.NativeElement.IsHidden = this.XamarinFormElement.IsHidden;
                        break;
                    }
                case nameof(Infragistics.XamarinForms.Controls.Grids.Column.IsResizingEnabled):
					{
						this.NativeElement.IsResizingEnabled = this.XamarinFormElement.IsResizingEnabled;
                        break;
                    }
                case nameof(Infragistics.XamarinForms.Controls.Grids.Column.MinWidth):
					{
						this.NativeElement.MinWidth = this.XamarinFormElement.MinWidth;
                        break;
                    }
                case nameof(Infragistics.XamarinForms.Controls.Grids.Column.Name):
					{
						this.NativeElement.Name = this.XamarinFormElement.Name;
                        break;
                    }
                case nameof(Infragistics.XamarinForms.Controls.Grids.Column.PaddingBottom):
					{
						this.NativeElement.PaddingBottom = this.XamarinFormElement.PaddingBottom;
                        break;
                    }
                case nameof(Infragistics.XamarinForms.Controls.Grids.Column.PaddingLeft):
					{
						this.NativeElement.PaddingLeft = this.XamarinFormElement.PaddingLeft;
                        break;
                    }
                case nameof(Infragistics.XamarinForms.Controls.Grids.Column.PaddingRight):
					{
						this.NativeElement.PaddingRight = this.XamarinFormElement.PaddingRight;
                        break;
                    }
                case nameof(Infragistics.XamarinForms.Controls.Grids.Column.PaddingTop):
					{
						this.NativeElement.PaddingTop = this.XamarinFormElement.PaddingTop;
                        break;
                    }
                case nameof(Infragistics.XamarinForms.Controls.Grids.Column.Pinned):
					{
						this.NativeElement.Pinned = this.XamarinFormElement.Pinned;
                        break;
                    }
                case nameof(Infragistics.XamarinForms.Controls.Grids.Column.PropertyPath):
					{
						this.NativeElement.PropertyPath = this.XamarinFormElement.PropertyPath;
                        break;
                    }
                case nameof(Infragistics.XamarinForms.Controls.Grids.Column.SelectedBackground):
					{
						this.NativeElement.SelectedBackground = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.SelectedBackground));
                        break;
                    }
                case nameof(Infragistics.XamarinForms.Controls.Grids.Column.ShouldRemoveWhenHidden):
					{
						this.NativeElement.ShouldRemoveWhenHidden = this.XamarinFormElement.ShouldRemoveWhenHidden;
                        break;
                    }
                case nameof(Infragistics.XamarinForms.Controls.Grids.Column.Width):
					{
						// Width is also an object conversion rather than a direct value copy.
						this.NativeElement.Width = (Infragistics.Controls.Grids.ColumnWidth)WidgetUtilities.FromXfToNativeObject(this.XamarinFormElement.Width);
                        break;
                    }
            }
            base.OnElementPropertyChanged(propertyName);
		}

	}

	/// <summary>
	/// Synchronizes a column moving separator; SeparatorWidth is its only property beyond the base
	/// set.
	/// </summary>
	internal class ColumnMovingSeparatorMediator<TElement, TNative> : DefinitionBaseMediator<TElement, TNative>
		where TElement : Infragistics.XamarinForms.Controls.Grids.ColumnMovingSeparator
		where TNative : Infragistics.Controls.Grids.ColumnMovingSeparator
	{
		internal ColumnMovingSeparatorMediator(TNative native) : base(native)
		{
		}
		/// <summary>
		/// Called whenever the Xamarin Forms control's source value has changed.
		/// </summary>
		/// <param name="oldElement">The XF ColumnMovingSeparator that is no longer the source.</param>
		/// <param name="newElement">The XF ColumnMovingSeparator that is the new source.</param>
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}
		/// <summary>
		/// Copies SeparatorWidth, then passes every name to the base switch.
		/// </summary>
		internal override void OnElementPropertyChanged(string propertyName)
		{
			switch (propertyName)
            {
                case nameof(Infragistics.XamarinForms.Controls.Grids.ColumnMovingSeparator.SeparatorWidth):
					{
						this.NativeElement.SeparatorWidth = this.XamarinFormElement.SeparatorWidth;
                        break;
                    }
            }
            base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}

	}

	/// <summary>
	/// Synchronizes a column resizing separator in the same way as the moving separator.
	/// </summary>
	internal class ColumnResizingSeparatorMediator<TElement, TNative> : DefinitionBaseMediator<TElement, TNative>
		where TElement : Infragistics.XamarinForms.Controls.Grids.ColumnResizingSeparator
		where TNative : Infragistics.Controls.Grids.ColumnResizingSeparator
	{
		internal ColumnResizingSeparatorMediator(TNative native) : base(native)
		{
		}
		/// <summary>
		/// Called whenever the Xamarin Forms control's source value has changed.
		/// </summary>
		/// <param name="oldElement">The XF ColumnResizingSeparator that is no longer the source.</param>
		/// <param name="newElement">The XF ColumnResizingSeparator that is the new source.</param>
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}
		/// <summary>
		/// Handles SeparatorWidth here and leaves every other name to the base switch.
		/// </summary>
		internal override void OnElementPropertyChanged(string propertyName)
		{
			switch (propertyName)
            {
                case nameof(Infragistics.XamarinForms.Controls.Grids.ColumnResizingSeparator.SeparatorWidth):
					{
						this.NativeElement.SeparatorWidth = this.XamarinFormElement.SeparatorWidth;
                        break;
                    }
            }
            base.OnElementPropertyChanged(propertyName);
		}

		/// <summary>
		/// Adds no native-side handling and only delegates to the base.
		/// </summary>
		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}

	}
}

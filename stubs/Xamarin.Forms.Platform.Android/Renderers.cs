// Stand-in for Xamarin.Forms' Android renderers: a renderer pairs a Forms element with a native view;
// the platform creates the registered one, else a plain container, for each element it shows.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Android.Content;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer : IRegisterable, IDisposable
    {
        VisualElement Element { get; }
        AView View { get; }
        AViewGroup ViewGroup { get; }
        void SetElement(VisualElement element);
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color color)
        {
            return new global::Android.Graphics.Color((int)(color.R * 255), (int)(color.G * 255), (int)(color.B * 255), (int)(color.A * 255));
        }
    }

    public class VisualElementRenderer<TElement> : AViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        public VisualElementRenderer(Context context) : base(context)
        {
        }

        public VisualElementRenderer() : base(Forms.Context)
        {
        }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;
        AView IVisualElementRenderer.View => this;
        AViewGroup IVisualElementRenderer.ViewGroup => this;

        /// <summary>
        /// Only swaps the PropertyChanged subscription and marks the element platform-enabled;
        /// unlike Xamarin.Forms, no renderers are made here for child elements, and no tracking is
        /// set up.
        /// </summary>
        public void SetElement(VisualElement element)
        {
            var oldElement = Element;
            if (oldElement != null)
                oldElement.PropertyChanged -= OnElementPropertyChanged;
            Element = (TElement)element;
            if (Element != null)
            {
                Element.PropertyChanged += OnElementPropertyChanged;
                Element.IsPlatformEnabled = true;
            }
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Of all property changes, only BackgroundColor is passed on to the native view.
            if (e.PropertyName == VisualElement.BackgroundColorProperty.PropertyName)
                UpdateBackgroundColor();
        }

        protected virtual void UpdateBackgroundColor()
        {
            SetBackgroundColor(Element.BackgroundColor.ToAndroid());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element != null)
                Element.PropertyChanged -= OnElementPropertyChanged;
            base.Dispose(disposing);
        }
    }

    public class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        public ViewRenderer(Context context) : base(context)
        {
        }

        public ViewRenderer()
        {
        }

        public TNativeView Control { get; private set; }

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null)
                RemoveView(Control);
            Control = control;
            AddView(control);
        }
    }

    /// <summary>The container that an element with no registered renderer gets.</summary>
    public class DefaultRenderer : VisualElementRenderer<VisualElement>
    {
        public DefaultRenderer(Context context) : base(context)
        {
        }
    }

    public static class Platform
    {
        static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();

        public static IVisualElementRenderer CreateRenderer(VisualElement element)
        {
            // A registered type without a Context constructor is created through its parameterless
            // constructor, which takes Forms.Context, so Forms.Init must have run first.
            var type = Internals.Registrar.Registered.GetHandlerTypeForObject(element);
            var renderer = type != null && typeof(IVisualElementRenderer).IsAssignableFrom(type)
                ? (IVisualElementRenderer)(type.GetConstructor(new[] { typeof(Context) }) != null ? Activator.CreateInstance(type, Forms.Context) : Activator.CreateInstance(type, true))
                : new DefaultRenderer(Forms.Context);
            renderer.SetElement(element);
            return renderer;
        }

        public static IVisualElementRenderer GetRenderer(VisualElement element)
        {
            return renderers.TryGetValue(element, out var renderer) ? renderer : null;
        }

        /// <summary>
        /// Renderers are kept in a weak table keyed by element rather than in a bindable property
        /// on the element as in Xamarin.Forms. A renderer already set is replaced without being
        /// disposed.
        /// </summary>
        public static void SetRenderer(VisualElement element, IVisualElementRenderer renderer)
        {
            renderers.Remove(element);
            renderers.Add(element, renderer);
        }
    }
}

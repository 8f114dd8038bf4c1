/*
 * Android renderer that connects the XamDataGrid Forms element to a native DataGridView,
 * registered through ExportRenderer. OnElementChanged creates the native control once, then
 * creates a mediator on the first non-null element and points it at each new element. The mediator
 * is detached from its element when the element is replaced and when the renderer is disposed. The
 * static constructor runs the external object registration before the type is first used.
 */
using Android.Views;
using Infragistics.Controls.Grids;
using Infragistics.XamarinForms.Controls;
using System.Runtime.CompilerServices;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Infragistics.XamarinForms.Controls.Grids.XamDataGrid), typeof(Infragistics.XamarinForms.Controls.Grids.XamDataGridRenderer))]

namespace Infragistics.XamarinForms.Controls.Grids
{
    class XamDataGridRenderer : ViewRenderer<XamDataGrid, DataGridView>, IControlRenderer
    {
        /// <summary>
        /// Runs once, before any instance is created or any static member such as Init is called.
        /// </summary>
        static XamDataGridRenderer()
        {
            DataGridXfRendererExternalObjectRegistration.Init();
        }

        #region Fields

        /// <summary>
        /// Created once from the native control and reused across element changes; only its element
        /// is swapped.
        /// </summary>
        private XamDataGridMediator<XamDataGrid, DataGridView> _mediator;

        #endregion Fields

        #region Properties

        #region IControlRenderer

        object IControlRenderer.Control
        {
            get { return Control; }
        }

        #endregion IControlRenderer

        #endregion Properties

        #region Methods

        #region Overrides

        protected override void Dispose(bool disposing)
        {
            if(_mediator != null)
            {
                // Detaches the Forms element before base disposal.
                _mediator.XamarinFormElement = null;
            }

            base.Dispose(disposing);
        }

        private void OnControlCreated()
        {
            UpdateBackgroundColor();
            return;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<XamDataGrid> e)
        {
            base.OnElementChanged(e);

            if (Control == null)
            {
                // The native control is built only on the first element change; later changes
                // reuse it.
                var control = new DataGridView(this.Context);

                SetNativeControl(control);

                OnControlCreated();
            }

            if (e.OldElement != null)
            {
                if (_mediator != null)
                {
                    _mediator.XamarinFormElement = null;
                }
            }

            if (e.NewElement != null)
            {
                if(_mediator == null)
                {
                    _mediator = new XamDataGridMediator<XamDataGrid, DataGridView>(Control);
                }

                _mediator.XamarinFormElement = e.NewElement;
            }
        }

        protected override void UpdateBackgroundColor()
        {
            // The renderer itself stays transparent; the native control takes the element's color
            // only when one is set.
            this.SetBackgroundColor(Android.Graphics.Color.Transparent);

            if (Control != null && Element.BackgroundColor != Xamarin.Forms.Color.Default )
            {
                Control.SetBackgroundColor(Element.BackgroundColor.ToAndroid());
            }
        }

        #endregion Overrides

        #region static

        /// <summary>
        /// Calling this static method makes sure the static constructor, and with it the
        /// registration, has run.
        /// </summary>
        public static void Init()
        {
            const string dummy = nameof(XamDataGridRenderer);
        }

        #endregion static

        #endregion Methods
    }
}

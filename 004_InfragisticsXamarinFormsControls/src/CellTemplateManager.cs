/*
 * Displays Xamarin.Forms data templates inside the cells of an Android grid. When the template is
 * a DataTemplateSelector, each distinct template it picks gets a generated style key, stored in
 * two dictionaries: style key requests tag cells with a key, and later cell updates turn that key
 * back into a template. OnTemplateChanged resets the maps, so keys issued under one template never
 * carry over to another. OnBeforeCellUpdating either reuses the TemplateView kept on the cell
 * container, rebinding it and swapping content when the template differs, or builds a new
 * TemplateView with its Android renderer. In both cases it sizes the view to the cell minus
 * padding, in device-independent units.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Infragistics.Collections;
using Infragistics.XamarinForms.Controls;
using Android.Content;
using Android.Widget;
using Infragistics.Controls.Grids;
using Android.Runtime;
using Infragistics.Portable;


namespace Infragistics.XamarinForms.Controls.Grids
{
    internal class CellTemplateManager
    {
        #region Fields

        /// <summary>
        /// Template to key, so every cell whose value selects the same template shares one key.
        /// </summary>
        private Dictionary<DataTemplate, string> _selectorStyles = new Dictionary<DataTemplate, string>();
        /// <summary>
        /// Reverse map from key back to template, read when a cell is updated using its StyleKey.
        /// </summary>
        private Dictionary<string, DataTemplate> _selectorTemplates = new Dictionary<string, DataTemplate>();
        /// <summary>
        /// Suffix for the next generated key; reset only together with both maps, so keys stay
        /// unique under one template.
        /// </summary>
        private int _keyCount = 0;
        private DataTemplate _currentTemplate;
        /// <summary>
        /// Cached type test, so per-cell calls return early for a plain DataTemplate without
        /// casting.
        /// </summary>
        private bool _currentIsSelector = false;
        #endregion Fields

        #region Methods

        #region Public

        /// <summary>
        /// Any keys already issued refer to the previous template's choices, so all of them are
        /// discarded.
        /// </summary>
        public void OnTemplateChanged(DataTemplate oldTemplate, DataTemplate newTemplate)
        {
            _currentTemplate = newTemplate;
            _selectorStyles.Clear();
            _selectorTemplates.Clear();
            _keyCount = 0;
            _currentIsSelector = _currentTemplate is DataTemplateSelector;
        }

        /// <summary>
        /// Acts only for a selector; otherwise e.StyleKey is left as it was. Example: with prefix
        /// "Cell" and propertyPath "Name", the first new template gets "Cell_Name_0" and the next
        /// "Cell_Name_1".
        /// </summary>
        public void OnBeforeCellStyleKeyRequestedOverride(CellStyleRequestedEventArgs e, BindableObject container, string propertyPath, String prefix)
        {
            if (_currentIsSelector == false)
                return;
            DataTemplateSelector selector = this._currentTemplate as DataTemplateSelector;
            if (selector == null)
                return;
            DataTemplate template = selector.SelectTemplate(e.ResolvedValue, container);
            if (template == null)
                return;

            String key;
            if (_selectorStyles.TryGetValue(template, out key))
            {
                e.StyleKey = key;
            }
            else
            {
                // Once 1000 templates have keys, a further new template gets no key and e.StyleKey
                // is left unchanged.
                const int maxKeyCount = 1000;
                if (_selectorStyles.Count < maxKeyCount)
                {
                    _selectorStyles[template] = key = prefix + "_" + propertyPath + "_" + _keyCount;
                    _selectorTemplates[key] = template;
                    _keyCount++;
                    e.StyleKey = key;
                }
            }
        }

        /// <summary>
        /// Returns the view for the cell; when no dirty flag is set, or the container is null,
        /// existingView comes back unchanged.
        /// </summary>
        public ContentView OnBeforeCellUpdating(CellInfo info, TemplateCellContainer container, ContentView existingView)
        {
            // NOTE: We want to check IsContentDirty as well as IsDataDirty because we don't want to wait until the data is assigned 
            // until we update the visual. But we also don't want to reassign the template view every time the data changes, after 
            // we've already sent a data-specific update.

            if (info.IsContentDirty || info.IsDataDirty || info.IsSizeDirty)
            {
                DataTemplate template = this._currentTemplate;
                DataTemplate newDataTemplate;
                // info.StyleKey is the key assigned during the style key request; if it has no
                // entry, the current template is used.
                if (this._currentIsSelector && this._selectorTemplates.TryGetValue(info.StyleKey, out newDataTemplate))
                    template = newDataTemplate;

                if (container == null)
                    return existingView;

                if (container != null && container.XFSpecificContent != null)
                {
                    // Update the DataContext
                    TemplateView view = (TemplateView)container.XFSpecificContent;
                    // Rebinding comes first, so unchanged content still shows the new cell data. A
                    // view made without a template, or whose template gave no View, has no content.
                    if (view.Content != null)
                        view.Content.BindingContext = info;

                    // Reference comparison: new content is built only when the template differs,
                    // and otherwise the rebinding above is enough.
                    if (view.CurrentTemplate != template)
                    {
                        object content = template.CreateContent();
                        var xview = content as View;
                        if (xview != null)
                        {
                            xview.BindingContext = info;
                            view.Content = xview;
                        }

                        view.CurrentTemplate = template;
                    }
                    else
                    {
                        existingView = view;
                    }

                    Android.Views.ViewGroup.LayoutParams lp = container.LayoutParameters;

                    // Padding is removed so the content fills only the inner area. Example: Width
                    // 120 with PaddingLeft 10 and PaddingRight 10 gives 100 pixels, which is then
                    // converted from pixels to device-independent units.
                    int width  = info.Width  - (info.PaddingLeft + info.PaddingRight);
                    int height = info.Height - (info.PaddingTop + info.PaddingBottom);

                    width  = (int)DeviceUtils.FromPixelUnits(width);
                    height = (int)DeviceUtils.FromPixelUnits(height);

                    // Requests are set only when they differ, so an unchanged size does not
                    // trigger a new request.
                    if (view.WidthRequest != width)
                    {
                        view.WidthRequest = width;
                    }
                    if (view.HeightRequest != height)
                    {
                        view.HeightRequest = height;
                    }

                    // The renderer's layout parameters are replaced only when the size changed.
                    if( lp.Width != width || lp.Height != height )
                    {
                        SimpleViewGroup.LayoutParams lp2 = new SimpleViewGroup.LayoutParams(width, height);
                        Xamarin.Forms.Platform.Android.Platform.GetRenderer(view).ViewGroup.LayoutParameters = lp2;
                    }
                }
                else
                {
                    // No view exists for this container yet, so one is built and attached here.
                    TemplateView view = new TemplateView();

                    info.EnsureOpacityForView(view, true);

                    container.XFSpecificContent = view;


                    // Registering the renderer on the view lets GetRenderer find it on later
                    // updates of this container.
                    Xamarin.Forms.Platform.Android.IVisualElementRenderer visualElementRenderer = Xamarin.Forms.Platform.Android.Platform.CreateRenderer(view);
                    Xamarin.Forms.Platform.Android.Platform.SetRenderer(view, visualElementRenderer);
                    
                    // Parents the view under the grid's owning Forms element so the view is part
                    // of that element's tree.
                    view.Parent = (View)info.Implementation.Owner.XfExternalObject;
                    Android.Views.ViewGroup rendererView = visualElementRenderer.ViewGroup;
                    container.AddView(rendererView);

                    int width  = info.Width  - (info.PaddingLeft + info.PaddingRight);
                    int height = info.Height - (info.PaddingTop + info.PaddingBottom);

                    width  = (int)DeviceUtils.FromPixelUnits(width);
                    height = (int)DeviceUtils.FromPixelUnits(height);

                    if (view.WidthRequest != width)
                    {
                        view.WidthRequest = width;
                    }
                    if (view.HeightRequest != height)
                    {
                        view.HeightRequest = height;
                    }

                    SimpleViewGroup.LayoutParams lp = new SimpleViewGroup.LayoutParams(width, height);
                    // New views always get fresh layout parameters, unlike the reuse path, which
                    // compares first.
                    rendererView.LayoutParameters = lp;

                    // With a null template the view is attached and sized but gets no content.
                    if (template != null)
                    {
                        if (view.CurrentTemplate != template)
                        {
                            object content = template.CreateContent();
                            var xview = content as View;
                            if (xview != null)
                            {
                                xview.BindingContext = info;
                                view.Content = xview;
                            }

                            view.CurrentTemplate = template;
                        }
                        else
                        {
                            view.Content.BindingContext = info;
                        }
                    }

                    existingView = view;
                }

                // Runs for both the reused and the newly created view whenever any dirty flag was
                // set.
                info.EnsureOpacityForView(existingView, false);
            }

            return existingView;
        }
        #endregion Public
        #endregion Methods
    }
}

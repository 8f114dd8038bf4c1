using Infragistics.Collections;

namespace Infragistics.XamarinForms.Controls.Grids
{
    internal partial class XamDataGridMediator<TElement, TNative>
    {
        /// <summary>
        /// Items and keys name the same rows in two forms. When the element names no rows in
        /// either form, it takes the rows the native grid holds, so attaching an element that
        /// has no selection (or pins) of its own keeps the native grid's.
        /// </summary>
        private void SyncCollections(ICollectionMediator itemsMediator, ICollectionMediator keysMediator)
        {
            if (itemsMediator == null || keysMediator == null || itemsMediator.HasSourceItems || keysMediator.HasSourceItems)
            {
                return;
            }
            itemsMediator.UpdateFromTarget();
            keysMediator.UpdateFromTarget();
        }
    }
}

/*
 * An observable list of Column objects that starts empty and adds no behaviour to
 * ObservableCollection.
 */
using System.Collections.ObjectModel;
namespace Infragistics.XamarinForms.Controls.Grids
{
    public class GridColumnCollection : ObservableCollection<Column> 
    {
        public GridColumnCollection()
        {
        
        }
    }
}

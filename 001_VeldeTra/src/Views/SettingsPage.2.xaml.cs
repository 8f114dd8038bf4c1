using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using VeldeTra.ViewModels;

namespace VeldeTra.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : ContentPage
    {
        private static DataTemplate CreateKeyValueCellTemplate()
        {
            // Runs once per shown row, so every cell gets its own grid and labels.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    Margin = new Thickness(10, 0),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Star }
                    }
                };

                var keyLabel = new Label
                {
                    FontSize = 14,
                    TextColor = Color.White
                };
                // Paths resolve by name against each item; an item without Key or Value leaves the
                // label blank.
                keyLabel.SetBinding(Label.TextProperty, "Key");
                grid.Children.Add(keyLabel);

                var valueLabel = new Label
                {
                    FontSize = 14,
                    TextColor = Color.White,
                    HorizontalTextAlignment = TextAlignment.End
                };
                valueLabel.SetBinding(Label.TextProperty, "Value");
                // Otherwise the label defaults to column 0 and overlaps the key.
                Grid.SetColumn(valueLabel, 1);
                grid.Children.Add(valueLabel);

                return new ViewCell { View = grid };
            });
        }
    }
}

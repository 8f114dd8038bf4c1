/*
 * Checks that a data grid loaded from XAML and given to the platform renderer stays paired with
 * its native grid. The class is in the App collection, so xUnit does not run it in parallel with
 * the other classes that share the one Forms app. xUnit builds a new instance for each test, so
 * the constructor gives every test a new grid, native grid and row collection, and no edit carries
 * into the next test. Each test changes one side (the Forms grid, its columns, the rows or the
 * native grid) and then reads the other. The tests cover items, columns, settings, sorting, column
 * parents, and a native change raised during a push that must not be copied back.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Android.App;
using TypefaceStyle = Android.Graphics.TypefaceStyle;
using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Grids;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Xaml;
using Xunit;
using Native = Infragistics.Controls.Grids;

namespace VeldeTra.Tests
{
    /// <summary>
    /// The data grid as the platform shows it: the registered renderer pairs the grid with the
    /// native grid, and the mediators keep the two in step.
    /// </summary>
    [Collection("App")]
    public class DataGridTests
    {
        /// <summary>
        /// Item type for the rows. Its three properties match the PropertyPath values of the XAML
        /// columns.
        /// </summary>
        public class Row
        {
            public System.DateTime Time { get; set; }
            public string TorqueDisplay { get; set; }
            public string SpeedDisplay { get; set; }
        }

        // The grid of the ViewLog page, shortened.
        const string Xaml = @"<grids:XamDataGrid xmlns=""http://xamarin.com/schemas/2014/forms""
            xmlns:grids=""clr-namespace:Infragistics.XamarinForms.Controls.Grids;assembly=Infragistics.XF.DataGrid""
            RowHeight=""25"" HeaderBackground=""Black"" HeaderSortIndicatorStyle=""Standard"" AutoGenerateColumns=""False"">
            <grids:XamDataGrid.Columns>
                <grids:DateTimeColumn PropertyPath=""Time"" DateTimeFormat=""DateTimeShort"" Width=""150"" Pinned=""Left"" />
                <grids:TextColumn PropertyPath=""TorqueDisplay"" HeaderText=""Torque"" HorizontalAlignment=""Right"" Width=""120"" />
                <grids:TextColumn PropertyPath=""SpeedDisplay"" HeaderText=""Speed"" HorizontalAlignment=""Right"" Width=""120"" />
            </grids:XamDataGrid.Columns>
            <grids:XamDataGrid.RowSeparator>
                <grids:RowSeparator Background=""#37474f"" />
            </grids:XamDataGrid.RowSeparator>
        </grids:XamDataGrid>";

        /// <summary>
        /// Two starting rows, so the row added in ChangesOnEitherSideReachTheOther lands at data
        /// index 2.
        /// </summary>
        readonly ObservableCollection<Row> rows = new ObservableCollection<Row>
        {
            new Row { Time = new System.DateTime(2024, 5, 1, 10, 0, 0), TorqueDisplay = "12.5 Nm", SpeedDisplay = "90 rpm" },
            new Row { Time = new System.DateTime(2024, 5, 1, 10, 0, 1), TorqueDisplay = "13.0 Nm", SpeedDisplay = "91 rpm" },
        };

        readonly XamDataGrid grid;
        readonly Native.DataGridView native;

        public DataGridTests()
        {
            // Forms.Init runs once per process. Later instances find Forms already initialized and
            // skip it.
            if (!Forms.IsInitialized)
                Forms.Init(new Activity(), null);
            grid = new XamDataGrid().LoadFromXaml(Xaml);
            // ItemsSource is set before the renderer is created, so the native grid is built with
            // these rows already attached.
            grid.ItemsSource = rows;
            var renderer = Platform.CreateRenderer(grid);
            // The renderer's Control is taken as the native grid. The cast throws if the renderer
            // builds any other control.
            native = (Native.DataGridView)((IControlRenderer)renderer).Control;
        }

        [Fact]
        public void ShownGridPairsTheNativeGridWithItsItemsColumnsAndSettings()
        {
            // Equal compares the rows item by item. Same below checks that both sides report one
            // and the same data source object.
            Assert.Equal(rows, native.ActualDataSource);
            Assert.Same(native.ActualDataSource, grid.ActualDataSource);
            Assert.Equal(new[] { "Time", "TorqueDisplay", "SpeedDisplay" }, native.Columns.Select(c => c.PropertyPath));
            // The Time column sets no HeaderText in the XAML, so its native header text is null.
            Assert.Equal(new string[] { null, "Torque", "Speed" }, native.Columns.Select(c => c.HeaderText));
            var time = Assert.IsType<Native.DateTimeColumn>(native.Columns[0]);
            Assert.Equal(DateTimeFormats.DateTimeShort, time.DateTimeFormat);
            Assert.Equal(PinnedPositions.Left, time.Pinned);
            Assert.Equal(150, time.Width.Implementation.Value);
            Assert.Equal(CellContentHorizontalAlignment.Right, native.Columns[1].HorizontalAlignment);
            Assert.IsType<Native.TextHeader>(native.Columns[1].Header);
            Assert.Equal(25, native.RowHeight);
            Assert.Equal(SortIndicatorStyle.Standard, native.HeaderSortIndicatorStyle);
            // The XAML colours carry over as fully opaque colours: Black as (0, 0, 0) and #37474f
            // as (0x37, 0x47, 0x4f).
            Assert.Equal(new Android.Graphics.Color(0, 0, 0, 255), native.HeaderBackground.Color);
            Assert.Equal(new Android.Graphics.Color(0x37, 0x47, 0x4f, 255), native.RowSeparator.Background.Color);
            // Every column loaded from the XAML has the grid as its parent.
            Assert.All(grid.Columns, c => Assert.Same(grid, c.Parent));
        }

        [Fact]
        public void ChangesOnEitherSideReachTheOther()
        {
            // First half: edits on the Forms side (a header, the row height, a new column and a
            // new row) must all show on the native grid.
            grid.Columns[1].HeaderText = "Torque (Nm)";
            grid.RowHeight = 30;
            grid.Columns.Add(new NumericColumn { PropertyPath = "Power", MaxFractionDigits = 2 });
            rows.Add(new Row { TorqueDisplay = "14.0 Nm" });

            Assert.Equal("Torque (Nm)", native.Columns[1].HeaderText);
            Assert.Equal(30, native.RowHeight);
            var power = Assert.IsType<Native.NumericColumn>(native.Columns[3]);
            Assert.Equal(("Power", 2), (power.PropertyPath, power.MaxFractionDigits));
            Assert.Same(grid, grid.Columns[3].Parent);
            Assert.Equal(rows, native.ActualDataSource);
            // The added row is the third in the collection, so its data index is 2.
            Assert.Equal(2, grid.DataIndexOfItem(rows[2]));

            // Second half: edits on the native side (a font size, an added column and a sort) must
            // show on the Forms grid.
            native.Columns[1].FontSize = 18;
            native.Columns.Add(new Native.TextColumn());
            native.SortDescriptions.Add(new Native.ColumnSortDescription(new Infragistics.Controls.Grid.Implementation.ColumnSortDescription("Time")));

            Assert.Equal(18, grid.Columns[1].FontSize);
            // The native TextColumn comes back as a Forms TextColumn at index 4, after the four
            // existing columns, with the grid as its parent.
            Assert.IsType<TextColumn>(grid.Columns[4]);
            Assert.Same(grid, grid.Columns[4].Parent);
            Assert.Equal("Time", Assert.Single(grid.SortDescriptions).PropertyPath);
        }

        [Fact]
        public void RemovedColumnIsUnparentedOnEitherSide()
        {
            var torque = grid.Columns[1];
            var nativeTorque = native.Columns[1];
            // Removing Torque on the Forms side also drops its native column and clears its
            // parent, leaving Time and Speed.
            grid.Columns.Remove(torque);

            Assert.Null(torque.Parent);
            Assert.DoesNotContain(nativeTorque, native.Columns);
            Assert.Equal(2, native.Columns.Count);

            var time = grid.Columns[0];
            // Removing natively at index 0 drops Time from the Forms side and clears its parent,
            // leaving only SpeedDisplay.
            native.Columns.RemoveAt(0);

            Assert.Null(time.Parent);
            Assert.Equal(new[] { "SpeedDisplay" }, grid.Columns.Select(c => c.PropertyPath));
        }

        [Fact]
        public void ChangeRaisedByTheNativeSideWhilePushingTheSameSettingIsNotCopiedBack()
        {
            var column = grid.Columns[1];
            var nativeColumn = native.Columns[1];
            // The native column restyles itself when its size is set.
            nativeColumn.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(Native.Column.FontSize))
                    nativeColumn.FontStyle = TypefaceStyle.Italic;
            };

            // Setting FontSize pushes it to the native column. The handler above reacts by setting
            // FontStyle to Italic during that push.
            column.FontSize = 20;

            Assert.Equal(20, nativeColumn.FontSize);
            Assert.Equal(TypefaceStyle.Italic, nativeColumn.FontStyle);
            // FontAttributes stays None because the Italic raised while the font size was being
            // pushed is not copied back.
            Assert.Equal(FontAttributes.None, column.FontAttributes);

            // A native change made outside any push is copied back, so Bold reaches
            // FontAttributes.
            nativeColumn.FontStyle = TypefaceStyle.Bold;

            Assert.Equal(FontAttributes.Bold, column.FontAttributes);
        }
    }
}

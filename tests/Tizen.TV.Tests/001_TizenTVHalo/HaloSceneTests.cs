/*
 * Checks arrow-key navigation between views and where each Halo layout puts its children. Screen,
 * Press and the key constants come from HaloTests through the static import, and Box makes a view
 * at a given position and size, 100 by 50 by default. Each layout test adds the layout to the
 * screen, adds children, sets layout parameters where needed, and compares the resulting positions
 * with values worked out from the sizes, margins and spacing.
 */
using System.Linq;
using Tizen.TV.Halo;
using Xunit;
using static Tizen.TV.Tests.HaloPart.HaloTests;

namespace Tizen.TV.Tests.HaloPart
{
    [Collection("StandIn")]
    public class HaloSceneTests
    {
        static View Box(int x, int y, int w = 100, int h = 50) => new View { Position2D = new Position2D(x, y), Size = new Size(w, h) };

        [Fact]
        public void ArrowKeysMoveFocusToTheNearestViewOrTheTabView()
        {
            BinderThread.Run(() =>
            {
                var layer = new Layer();
                Screen();
                Stage.Instance.Add(layer);
                // Three boxes sit in a row at y 900, with row[2] at x 300 between row[0] and
                // row[1]. row[3] sits higher, at x 300, y 600.
                View[] row = { Box(0, 900), Box(600, 900), Box(300, 900), Box(300, 600) };
                foreach (View v in row) { layer.Add(v); v.StateAutoNavigationEnable = true; }
                row[0].TabViews.Up = row[3];
                row[0].SetFocus();
                // Right picks the nearest view to the right: from x 0 that is row[2] at 300, then
                // row[1] at 600. Pressing Left twice walks back the same way.
                Press(Right);
                Assert.True(row[2].IsFocused);
                Press(Right);
                Assert.True(row[1].IsFocused);
                Press(Left);
                Press(Left);
                Assert.True(row[0].IsFocused);
                // Up from row[0] goes to the view named in TabViews.Up.
                Press(Up);
                Assert.True(row[3].IsFocused);
                Stage.Instance.Remove(layer);
            });
        }

        [Fact]
        public void FixedLayoutAlignsAChildInsideItsMargin()
        {
            BinderThread.Run(() =>
            {
                var fixedLayout = new FixedLayout { Size = new Size(400, 200), Margin = new Margin(10, 20, 30, 40) };
                Screen().Add(fixedLayout);
                View child = Box(0, 0);
                fixedLayout.Add(child);
                fixedLayout.SetParams(child, new FixedLayout.LayoutParams { HorizontalAlignment = LayoutAlignment.Center, VerticalAlignment = LayoutAlignment.End });
                // The expected values take the third and fourth Margin values as left and right
                // (70 in all) and the second as bottom. Center gives X = 30 + (400 - 70 - 100) / 2
                // = 145, and End gives Y = 200 - 20 - 50 = 130.
                Assert.Equal(new[] { 30 + (400 - 70 - 100) / 2, 200 - 20 - 50 }, new[] { child.X, child.Y });
            });
        }

        [Fact]
        public void FlowLayoutPlacesChildrenInARowWithSpacing()
        {
            BinderThread.Run(() =>
            {
                var flow = new FlowLayout(new FlowLayout.Attributes { LayoutDirection = AlignmentDirection.Horizontal, Spacing = 10, Size = new Size(1000, 100) });
                Screen().Add(flow);
                View[] items = { Box(0, 0), Box(0, 0, 200), Box(0, 0) };
                foreach (View v in items) flow.Add(v);
                // Each child starts after the previous child's width plus 10, giving 0, then 100 +
                // 10 = 110, then 110 + 200 + 10 = 320.
                Assert.Equal(new[] { 0, 110, 320 }, items.Select(v => v.X));
            });
        }

        [Fact]
        public void FlowLayoutStartsEachWrappedRowBelowTheRowBefore()
        {
            BinderThread.Run(() =>
            {
                var flow = new FlowLayout(new FlowLayout.Attributes { LayoutDirection = AlignmentDirection.Horizontal, Wrap = FlowLayout.WrapType.Wrap, Spacing = 10, Size = new Size(250, 300) });
                Screen().Add(flow);
                View[] items = { Box(0, 0, 100, 80), Box(0, 0, 100, 30), Box(0, 0, 100, 30), Box(0, 0, 100, 30), Box(0, 0, 100, 30) };
                foreach (View v in items) flow.Add(v);
                // In a width of 250, two 100-wide items fit per row (100 + 10 + 100 = 210), so
                // rows start with items 0, 2 and 4. items[1] stays at 0, the second row starts
                // below the 80-high item at 80 + 10 = 90, and the third row at 90 + 30 + 10 = 130.
                Assert.Equal(new[] { 0, 90, 130 }, new[] { items[1].Y, items[3].Y, items[4].Y });
            });
        }

        [Fact]
        public void GridLayoutCentresAWideItemInItsCellAndLaysOutAnItemBeyondItsRows()
        {
            BinderThread.Run(() =>
            {
                var grid = new GridLayout(new GridLayout.Attributes { row = 2, column = 2, rowSpacing = 10, colSpacing = 20, rowHomogeneous = true, colHomogeneous = true, Size = new Size(420, 210) });
                Screen().Add(grid);
                View wide = Box(0, 0, 300), below = Box(0, 0);
                grid.Add(wide);
                grid.Add(below);
                // The first coordinate of PositionInGrid is the column, as the expected X of 220
                // shows.
                grid.SetParams(wide, new GridLayout.LayoutParams { PositionInGrid = new Vector2<int>(1, 0), HorizontalAlignment = LayoutAlignment.Center });
                // below names row 2 of a two-row grid, and the test only needs RelayoutAll to
                // handle it without throwing.
                grid.SetParams(below, new GridLayout.LayoutParams { PositionInGrid = new Vector2<int>(1, 2) });
                grid.RelayoutAll();
                // Cells are (420 - 20) / 2 = 200 wide, so column 1 starts at 200 + 20 = 220. The
                // 300-wide item is given the cell width of 200, which leaves centring with no
                // offset.
                Assert.Equal(new[] { 220, 200 }, new[] { wide.X, wide.W });
            });
        }

        [Fact]
        public void GridLayoutPutsChildrenInTheirCells()
        {
            BinderThread.Run(() =>
            {
                var grid = new GridLayout(new GridLayout.Attributes { row = 2, column = 2, rowSpacing = 10, colSpacing = 20, rowHomogeneous = true, colHomogeneous = true, Size = new Size(420, 210) });
                Screen().Add(grid);
                View a = Box(0, 0), b = Box(0, 0);
                grid.Add(a);
                grid.Add(b);
                grid.SetParams(b, new GridLayout.LayoutParams { PositionInGrid = new Vector2<int>(1, 1) });
                grid.RelayoutAll();
                // Rows are (210 - 10) / 2 = 100 high, so cell (1, 1) starts at X 200 + 20 = 220
                // and Y 100 + 10 = 110. a has no parameters set and stays in cell (0, 0).
                Assert.Equal(new[] { 0, 0, 220, 110 }, new[] { a.X, a.Y, b.X, b.Y });
            });
        }

        [Fact]
        public void RelativeLayoutPlacesAChildRightOfItsSibling()
        {
            BinderThread.Run(() =>
            {
                var relative = new RelativeLayout { ColumnSpacing = 5, Size = new Size(800, 200) };
                Screen().Add(relative);
                View anchor = Box(50, 20, 100, 100), next = Box(0, 0, 40, 40);
                relative.Add(anchor);
                relative.Add(next);
                relative.SetParams(next, new RelativeLayout.LayoutParams { RelativeSibling = anchor, RelativePosition = (int)RelativeLayout.RelativePositionStyle.Right, RelativeAlign = (int)RelativeLayout.RelativeAlignStyle.AlignTop });
                // Right places next after the anchor's right edge plus ColumnSpacing, 100 + 5 =
                // 105, and AlignTop gives it the anchor's Y. The anchor's own values are read
                // after layout has run.
                Assert.Equal(new[] { anchor.X + 105, anchor.Y }, new[] { next.X, next.Y });
            });
        }
    }
}

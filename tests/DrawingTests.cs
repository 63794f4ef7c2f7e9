/*
 * Drives DrawerForm through its mouse handlers and the main popup's menu items, then checks the
 * figure list and single pixels of the canvas bitmap. The helpers drag and black are shared with
 * the other test classes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Drawer.Tests
{
    public class DrawingTests
    {
        /// <summary>
        /// Press, one move to the midpoint, then release, the same handler order that a real mouse
        /// drag gives.
        /// </summary>
        internal static void drag(DrawerForm form, int x1, int y1, int x2, int y2)
        {
            form.canvasMouseDown(null, new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
            form.canvasMouseMove(null, new MouseEventArgs(MouseButtons.Left, 0, (x1 + x2) / 2, (y1 + y2) / 2, 0));
            form.canvasMouseUp(null, new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
        }

        /// <summary>
        /// Compares ARGB values, because Color equality also compares names and a pixel read back
        /// from the bitmap has no name.
        /// </summary>
        internal static bool black(DrawerForm form, int x, int y)
        {
            return ((Bitmap)form.canvas.Image).GetPixel(x, y).ToArgb() == Color.Black.ToArgb();
        }

        [Fact]
        public void eachKindChosenInThePopupIsDrawnWhereItWasDragged()
        {
            DrawerForm form = new DrawerForm();
            // Items 0 and 1 are Popup's disabled title and its separator; the kind choices follow
            // them.
            MenuItem.MenuItemCollection items = form._mainPopup._popupPtr.MenuItems;
            Assert.Equal(" 종류 ", items[0].Text);

            // No kind is chosen yet, so the form's default, Line, is used.
            drag(form, 10, 10, 60, 10);               // a Line until a kind is chosen
            items[2].PerformClick();                   // 점
            drag(form, 100, 20, 100, 20);
            items[4].PerformClick();                   // 사각형, dragged up and to the left
            // The drag runs from (200,100) to (150,50), so the box spans x 150 to 200, checked at
            // y 75.
            drag(form, 200, 100, 150, 50);
            items[5].PerformClick();                   // 원
            // The ellipse's bounds are 10..110 by 200..300, so its left and right edges meet y
            // 250, while the centre (60,250) stays white.
            drag(form, 10, 200, 110, 300);
            items[6].PerformClick();                   // TV, across the line
            // The TV spans (30,0)-(50,40); with a width of 20, its screen's left edge is 30+20/8 =
            // 32.
            drag(form, 30, 0, 50, 40);

            Assert.Equal(new[] { "Line", "Point", "Box", "Circle", "TV" },
                form._figures.ConvertAll(f => f.GetType().Name).ToArray());
            Assert.True(black(form, 20, 10));           // the line, crossed by the TV
            Assert.True(black(form, 100, 20));          // the point
            Assert.True(black(form, 150, 75) && black(form, 200, 75));
            Assert.True(black(form, 10, 250) && black(form, 110, 250));
            Assert.True(black(form, 30, 30) && black(form, 32, 20));   // TV's box and its screen
            Assert.False(black(form, 60, 250));
        }
    }
}

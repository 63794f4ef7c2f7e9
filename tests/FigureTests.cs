/*
 * Tests figures on their own, without DrawerForm: hit regions, handle positions and copies. A
 * single PictureBox is shared, because every constructor needs one, but nothing is drawn to it.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Drawer.Tests
{
    public class FigureTests
    {
        /// <summary>
        /// Only passed to constructors; these tests draw into their own bitmaps.
        /// </summary>
        static PictureBox view = new PictureBox();

        static bool hit(Figure figure, int x, int y)
        {
            // _region exists only after makeRegion, so hit rebuilds it before each test.
            figure.makeRegion();
            return figure._region.IsVisible(x, y);
        }

        [Fact]
        public void regionsCoverTheFigureAndNotItsSurroundings()
        {
            Line line = new Line(view, Color.Black, 10, 10, 100, 10);
            // The tests expect a line's region to reach a few pixels past its stroke: 4 away hits,
            // 10 away misses.
            Assert.True(hit(line, 50, 14));
            Assert.False(hit(line, 50, 20));
            Line vertical = new Line(view, Color.Black, 10, 100, 10, 10);
            Assert.True(hit(vertical, 14, 50));
            Assert.False(hit(vertical, 30, 50));

            // A point's region is small: 2 pixels away hits, 5 away misses.
            Point point = new Point(view, Color.Black, 10, 10);
            Assert.True(hit(point, 12, 12));
            Assert.False(hit(point, 15, 15));

            // getRectangle orders the corners to 50..100, so 40 on the left and 110 below both
            // miss.
            Box box = new Box(view, Color.Black, 100, 100, 50, 50);   // dragged up and to the left
            Assert.True(hit(box, 75, 75));
            Assert.False(hit(box, 40, 75));
            Assert.False(hit(box, 75, 110));
        }

        [Fact]
        public void handlesStandAtTheEndsOrCorners()
        {
            Bitmap bitmap = new Bitmap(120, 120);
            Graphics g = Graphics.FromImage(bitmap);
            g.Clear(Color.White);
            Line line = new Line(view, Color.Black, 10, 10, 100, 50);
            // Corners at (60,80), (110,80), (60,110) and (110,110), whatever the order of the
            // points.
            Box box = new Box(view, Color.Black, 110, 110, 60, 80);
            line.drawDots(g);
            box.drawDots(g);
            g.Dispose();

            // Both flags are set by drawDots.
            Assert.True(line._dotedFlag && box._dotedFlag);
            // Each handle is a 6-pixel square reaching from 3 before a corner to 2 past it, so
            // pixels 2 inside each end or corner are black.
            foreach (System.Drawing.Point p in new[] { new System.Drawing.Point(12, 12), new System.Drawing.Point(98, 48),
                         new System.Drawing.Point(60, 80), new System.Drawing.Point(108, 80), new System.Drawing.Point(62, 108), new System.Drawing.Point(108, 108) })
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(p.X, p.Y).ToArgb());
            // The box's middle stays white, since drawDots draws handles only and no outline.
            Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(85, 95).ToArgb());
        }

        [Fact]
        public void aCopyIsTheSameKind20RightAnd10DownWithThePopup()
        {
            // One figure of each kind; Point has a single coordinate pair.
            Figure[] figures = { new Point(view, Color.Black, 50, 50), new Line(view, Color.Black, 1, 2, 3, 4),
                                 new Box(view, Color.Black, 1, 2, 3, 4), new Circle(view, Color.Black, 1, 2, 3, 4),
                                 new TV(view, Color.Black, 1, 2, 3, 4) };
            // A Popup can be built with a null form, because its constructor only uses the title.
            Popup popup = new Popup(null, "title");
            foreach (Figure figure in figures)
            {
                figure._popup = popup;
                Figure copy = figure.copy();
                Assert.Equal(figure.GetType(), copy.GetType());
                Assert.Same(popup, copy._popup);
                Assert.Equal(new[] { figure.getX1() + 20, figure.getY1() + 10 }, new[] { copy.getX1(), copy.getY1() });
                // Only two-point kinds are checked for a moved second point.
                if (figure is TwoPointFigure)
                    Assert.Equal(new[] { figure.getX2() + 20, figure.getY2() + 10 }, new[] { copy.getX2(), copy.getY2() });
            }
        }
    }
}

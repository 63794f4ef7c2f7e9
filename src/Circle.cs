/*
 * Draws a figure as the ellipse fitted inside the rectangle between its two points, and makes
 * copies of it moved 20 right and 10 down.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Drawer
{
    // Circle class

    [Serializable]
    public class Circle : TwoPointFigure
    {
        public Circle(PictureBox view, Color color, int x1, int y1, int x2, int y2) : base(view, color, x1, y1, x2, y2) { }

        // draw the ellipse in the rectangle

        public override void draw(Graphics g, System.Drawing.Pen p)
        {
            Pen pen = (p != null) ? p : new Pen(_color);
            // getRectangle puts the corners in order, so a drag up and to the left gives the same
            // ellipse as one down and to the right.
            g.DrawEllipse(pen, getRectangle());
            if (p == null) pen.Dispose();
        }

        // copy circle

        public override Figure copy()
        {
            Circle newCircle = new Circle(this._view, this._color, this._x1, this._y1, this._x2, this._y2);
            newCircle._popup = this._popup;
            // The copy keeps the popup, so right clicks on it open the same menu as on the
            // original.
            newCircle.move(20, 10);

            return newCircle;
        }
    }
}

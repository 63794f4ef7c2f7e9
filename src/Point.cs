/*
 * A one-coordinate figure drawn as a 6 by 6 square around its point. With no pen it outlines and
 * fills that square in its own color; with a pen it only outlines it. Cloning copies the view,
 * color, position and popup and shifts the clone by (20, 10).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Drawer
{
    // Point class

    [Serializable]
    public class Point : OnePointFigure
    {
        public Point(PictureBox view, Color color, int x1, int y1) : base(view, color, x1, y1) { }

        // draw Point

        public override void draw(Graphics g, System.Drawing.Pen p)
        {
            // A supplied pen, such as the ones drawing in OnePointFigure passes, draws only the
            // outline, with no fill.
            if (p != null)
            {
               g.DrawRectangle(p, this._x1 - 3, this._y1 - 3, 6, 6);
            }
            else
            {
               // Both temporary GDI objects are disposed after the square is outlined and filled.
               Pen defaultPen = new Pen(this._color);
               Brush defaultBrush = new SolidBrush(this._color);
               g.DrawRectangle(defaultPen, this._x1 - 3, this._y1 - 3, 6, 6);
               g.FillEllipse(defaultBrush, this._x1 - 3, this._y1 - 3, 6, 6);
               defaultPen.Dispose();
               defaultBrush.Dispose();
            }
        }

        // copy Point

        public override Figure copy()
        {
            Point newPoint = new Point(this._view, this._color, this._x1, this._y1);
            newPoint._popup = this._popup;
            newPoint.move(20, 10);

            return newPoint;
        }

    } 
}

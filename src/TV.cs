/*
 * Draws a TV as an outer rectangle between its two points with a screen set in by an eighth on
 * each side, and makes copies of it moved 20 right and 10 down.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Drawer
{
    // TV class

    [Serializable]
    public class TV : TwoPointFigure
    {
        public TV(PictureBox view, Color color, int x1, int y1, int x2, int y2) : base(view, color, x1, y1, x2, y2) { }

        // draw TV: the box and the screen inset in it

        public override void draw(Graphics g, System.Drawing.Pen p)
        {
            Pen pen = (p != null) ? p : new Pen(_color);
            Rectangle box = getRectangle();
            Rectangle screen = box;
            // Negative Inflate shrinks every side. For a 20 by 40 box at (30,0), the insets are 2
            // and 5, so the screen is (32,5)-(48,35). With sides under 8 pixels, the integer inset
            // is 0.
            screen.Inflate(-box.Width / 8, -box.Height / 8);
            g.DrawRectangle(pen, box);
            g.DrawRectangle(pen, screen);
            if (p == null) pen.Dispose();
        }

        // copy TV

        public override Figure copy()
        {
            TV newTV = new TV(this._view, this._color, this._x1, this._y1, this._x2, this._y2);
            newTV._popup = this._popup;
            // The copy shares the popup and is moved like Box and Circle copies.
            newTV.move(20, 10);

            return newTV;
        }
    }
}

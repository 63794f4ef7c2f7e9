/*
 * Draws a figure as the plain rectangle between its two points, and makes copies of it moved 20
 * right and 10 down.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Drawer
{
    // Box class

    [Serializable]
    public class Box : TwoPointFigure
    {
        public Box(PictureBox view, Color color, int x1, int y1, int x2, int y2) : base(view, color, x1, y1, x2, y2) { }

        // draw box

        public override void draw(Graphics g, System.Drawing.Pen p)
        {
            // A pen from the caller is used and left to the caller to dispose; otherwise this
            // method makes one in the figure's colour and disposes of it.
            Pen pen = (p != null) ? p : new Pen(_color);
            g.DrawRectangle(pen, getRectangle());
            if (p == null) pen.Dispose();
        }

        // copy box

        public override Figure copy()
        {
            Box newBox = new Box(this._view, this._color, this._x1, this._y1, this._x2, this._y2);
            newBox._popup = this._popup;
            // The copy keeps the same popup and is then moved, so (1,2)-(3,4) becomes
            // (21,12)-(23,14).
            newBox.move(20, 10);

            return newBox;
        }
    }
}

/*
 * Represents a straight segment between two endpoints held by the TwoPointFigure base. It draws
 * with a caller's pen or its own color, and marks both endpoints with square handles. It clones
 * itself at an offset and builds a thin rotated rectangle around the segment as its region.
 * makeRegion disposes the previous region each time it rebuilds it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Drawer
{
    // Line class

    [Serializable]
    public class Line : TwoPointFigure
    {
        public Line(PictureBox view, Color color, int x1, int y1, int x2, int y2) : base(view, color, x1, y1, x2, y2) { }

        // draw line

        public override void draw(Graphics g, System.Drawing.Pen p)
        {
            if (p != null)
                g.DrawLine(p, _x1, _y1, _x2, _y2);
            else
            {
                // With no pen supplied, a temporary pen in the figure's own color is created and
                // disposed right after the one line is drawn.
                Pen defaultPen = new Pen(_color);
                g.DrawLine(defaultPen, _x1, _y1, _x2, _y2);
                defaultPen.Dispose();
            }
        }

        // draw dotted line

        public override void drawDots(Graphics g)
        {
            // The flag is set before the handles are painted; each handle is a DOTSIZE square
            // centred on one endpoint.
            this._dotedFlag = true;
            g.FillRectangle(Brushes.Black, this._x1 - DOTSIZE / 2, this._y1 - DOTSIZE / 2, DOTSIZE, DOTSIZE);
            g.FillRectangle(Brushes.Black, this._x2 - DOTSIZE / 2, this._y2 - DOTSIZE / 2, DOTSIZE, DOTSIZE);
        }

        // copy line

        public override Figure copy()
        {
            // The clone shares this figure's popup reference instead of getting its own, and is
            // then shifted 20 right and 10 down so it appears beside the source.
            Line newLine = new Line(this._view, this._color, this._x1, this._y1, this._x2, this._y2);
            newLine._popup = this._popup;
            newLine.move(20, 10);

            return newLine;
        }

        // Line Region

        public override void makeRegion()
        {
            // The region is a band n pixels to either side of the segment: a perpendicular offset
            // (tempx, tempy) is added and subtracted at both endpoints.
            int n = 6;          // regionPoint [n, 2 * n]
            int x1 = this._x1;
            int y1 = this._y1;
            int dx = this._x2 - this._x1;
            int dy = this._y2 - this._y1;
            int sgn = 1;

            if (dy < 0) sgn = -1;

            // Atan of dy/dx would divide by zero for a vertical line, so dx 0 takes plus or minus
            // pi/2 by the sign of dy. Example: dx 0, dy -5 gives -pi/2, which the next line shifts
            // to 3pi/2.
            double theta = (dx != 0) ? Math.Atan((double)dy / dx) : sgn * Math.PI / 2;

            if (theta < 0) theta += (2 * Math.PI);

            // A quarter turn gives the perpendicular direction. Example: a horizontal line has
            // theta 0, so angle is pi/2, tempx truncates to 0 and tempy is 6, making a band 12
            // pixels tall.
            double angle = theta + Math.PI / 2;
            int tempx = ((int)(n * (Math.Cos(angle))));
            int tempy = ((int)(n * (Math.Sin(angle))));
            System.Drawing.Point[] regionPoint = new System.Drawing.Point[4];

            // Corners run start+, start-, end-, end+, going around the band so the four-point path
            // does not cross itself.
            regionPoint[0].X = x1 + tempx;
            regionPoint[0].Y = y1 + tempy;
            regionPoint[1].X = x1 - tempx;
            regionPoint[1].Y = y1 - tempy;
            regionPoint[2].X = x1 + dx - tempx;
            regionPoint[2].Y = y1 + dy - tempy;
            regionPoint[3].X = x1 + dx + tempx;
            regionPoint[3].Y = y1 + dy + tempy;

            byte[] regionType = new byte[] { (byte)System.Drawing.Drawing2D.PathPointType.Line,
                                  (byte)System.Drawing.Drawing2D.PathPointType.Line,
                                  (byte)System.Drawing.Drawing2D.PathPointType.Line,
                                  (byte)System.Drawing.Drawing2D.PathPointType.Line
                                  }; //1, 1, 1, 1

            System.Drawing.Drawing2D.GraphicsPath regionPath = new System.Drawing.Drawing2D.GraphicsPath(regionPoint, regionType);
            // The old region is disposed before being replaced, so repeated calls release its
            // handle.
            if (_region != null) _region.Dispose();
            _region = new Region(regionPath);
            regionPath.Dispose();
        }

    } 
}

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Drawer
{
    // 두개의 좌표를 받는 도형을 나타내는 TwoPointFigure.

    [Serializable]
    public abstract class TwoPointFigure : Figure
    {
        // 좌표 값
        protected int _x1, _y1, _x2, _y2;

        public TwoPointFigure(PictureBox view, Color color, int x1, int y1, int x2, int y2)
            : base(view, color)
        {
            _x1 = x1;
            _y1 = y1;
            _x2 = x2;
            _y2 = y2;
        }

        // 좌표 값을 가져옴

        public override int getX1()
        {
            return _x1;
        }

        public override int getY1()
        {
            return _y1;
        }

        public override int getX2()
        {
            return _x2;
        }

        public override int getY2()
        {
            return _y2;
        }

        // The rectangle between the two points, whichever way it was dragged

        protected Rectangle getRectangle()
        {
            return Rectangle.FromLTRB(Math.Min(_x1, _x2), Math.Min(_y1, _y2), Math.Max(_x1, _x2), Math.Max(_y1, _y2));
        }

        // dotted rect at the four corners

        public override void drawDots(Graphics g)
        {
            this._dotedFlag = true;
            Rectangle r = getRectangle();
            foreach (int x in new int[] { r.Left, r.Right })
                foreach (int y in new int[] { r.Top, r.Bottom })
                    g.FillRectangle(Brushes.Black, x - DOTSIZE / 2, y - DOTSIZE / 2, DOTSIZE, DOTSIZE);
        }

        // Erases the figure with the view's image, moves the second point, and draws it in black.

        public override void drawing(Graphics g, int newX, int newY)
        {
            g.CompositingMode = CompositingMode.SourceOver;
            TextureBrush b = new TextureBrush(_view.Image);
            System.Drawing.Pen p = new System.Drawing.Pen(b, 2);
            draw(g, p);
            p.Dispose();

            _x2 = newX;
            _y2 = newY;

            Pen p2 = new Pen(Color.Black, 2);
            draw(g, p2);
            b.Dispose();
            p2.Dispose();
        }

        // dx, dy 만큼 move

        public override void move(int dx, int dy)
        {
            _x1 += dx;
            _y1 += dy;
            _x2 += dx;
            _y2 += dy;
        }

        // The region is the whole rectangle between the two points.

        public override void makeRegion()
        {
            if (_region != null) _region.Dispose();
            _region = new Region(getRectangle());
        }
    }
}

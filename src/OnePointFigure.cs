/*
 * Abstract base for figures placed by one coordinate pair, holding _x1 and _y1. It supplies the
 * getters, a relative move, a single handle marker, the drag redraw and a fixed square region.
 * Subclasses supply draw. drawing calls draw twice: first with a pen textured from the view's
 * image at the old position, then with a black pen at the new one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Drawer
{
    // 한개의 좌표를 받는 도형을 나타내는 OnePointFigure.
    
    [Serializable]
    public abstract class OnePointFigure : Figure
    {
        // 좌표 값
        protected int _x1, _y1;

        // 좌표 값을 가져옴
        public override int getX1()
        {
            return _x1;
        }

        public override int getY1()
        {
            return _y1;
        }
        public OnePointFigure(PictureBox view, Color color, int x1, int y1)
            : base(view, color)
        {
            _x1 = x1;
            _y1 = y1;
        }

        // dotted rect _x, _y

        public override void drawDots(Graphics g)
        {
            // One handle is drawn, centred on the figure's single point.
            this._dotedFlag = true;
            g.FillRectangle(Brushes.Black, this._x1 - DOTSIZE / 2, this._y1 - DOTSIZE / 2, DOTSIZE, DOTSIZE);
        }

        public override void drawing(Graphics g, int newX, int newY)
        {
            g.CompositingMode = CompositingMode.SourceOver;
            // A pen textured with the view's image repaints that image along the old outline,
            // covering it before the point moves.
            TextureBrush b = new TextureBrush(_view.Image);
            System.Drawing.Pen p = new System.Drawing.Pen(b, 2);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            draw(g, p);            
            p.Dispose();
            
            // Coordinates change between the two draws: the first must use the old position and
            // the second the new one.
            _x1 = newX;
            _y1 = newY;


            // The new outline uses a fixed black pen 2 pixels wide, not the figure's color.
            Pen p2 = new Pen(Color.Black, 2);
            p2.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            draw(g, p2);
            b.Dispose();
            p2.Dispose();
        }

        // dx, dy 만큼 move

        public override void move(int dx, int dy)
        {
            // The move is relative, and subclass copy() uses it to offset clones.
            _x1 += dx;
            _y1 += dy;
        }

        // One point region

        public override void makeRegion()
        {
            // The region square runs from 3 below to 3 above the point on each axis, matching the
            // 6 by 6 box Point draws. Example: point (10, 20) gives corners (7, 17) to (13, 23).
            System.Drawing.Point[] regionPoint = new System.Drawing.Point[4];

            regionPoint[0].X = _x1 - 3;
            regionPoint[0].Y = _y1 - 3;
            regionPoint[1].X = _x1 + 3;
            regionPoint[1].Y = _y1 - 3;
            regionPoint[2].X = _x1 + 3;
            regionPoint[2].Y = _y1 + 3;
            regionPoint[3].X = _x1 - 3;
            regionPoint[3].Y = _y1 + 3;

            byte[] regionType = new byte[] { (byte)PathPointType.Line,
                                  (byte)PathPointType.Line,
                                  (byte)PathPointType.Line,
                                  (byte)PathPointType.Line
            }; //1, 1, 1, 1

            GraphicsPath regionPath = new GraphicsPath(regionPoint, regionType);
            // The previous region is disposed before it is replaced.
            if (_region != null) _region.Dispose();
            _region = new Region(regionPath);
            regionPath.Dispose();
           
        }

    } 
}
